using LanneVan;
using Xunit;

namespace ZENLETIX.Tests
{
    public class SmokeTests : IClassFixture<WebServicesFixture>
    {
        [Fact]
        public void TeacherReads()
        {
            Teacher t = new Teacher();
            t.GetTeacherByLoginUserID(4);
            Assert.Equal(1, t.RecordCount);
        }
    }
}
