/*
 * Declares the callback delegate types that web service client proxies use to report that an
 * asynchronous call has finished, one delegate per operation, each placed in the namespace of the
 * proxy it serves. When a call finishes, the proxy invokes handlers of the matching type, passing
 * itself as sender and an event-args object that carries the outcome. Operations that hand back
 * data pair with an args type named after the operation. Operations with nothing to return use
 * System.ComponentModel.AsyncCompletedEventArgs, which only reports Error, Cancelled and
 * UserState. A handler should check Error and Cancelled before using any returned data.
 */
using System.Data.SqlClient;
using System.Net.Security;
using LanneVan.StudentRIDeviceWebService;
using LanneVan.StudentTestRIDeviceWebService;
using LanneVan.StResultWebService;
using LanneVan.SubjectWebService;
using LanneVan.TestDetailWebService;
using LanneVan.TestQuestionWebService;
using LanneVan.TestWebService;
using LanneVan.StudentTestWebService;
using LanneVan.TeacherWebService;
using LanneVan.StudentWebService;
using LanneVan.StandardWebService;

namespace LanneVan.StudentRIDeviceWebService
{
    /// <summary>
    /// Every delegate here reads data from a proxy for this namespace, and each has its own args
    /// type, so subscribers can tell the calls apart by the type of e.
    /// </summary>
    public delegate void GetAllStudentRIDeviceCompletedEventHandler(object sender, GetAllStudentRIDeviceCompletedEventArgs e);
    public delegate void GetStudentRIDeviceByRIClassStudentIDCompletedEventHandler(object sender, GetStudentRIDeviceByRIClassStudentIDCompletedEventArgs e);
    public delegate void GetStudentRIDeviceByStudentIDCompletedEventHandler(object sender, GetStudentRIDeviceByStudentIDCompletedEventArgs e);
    public delegate void GetStudentRIDeviceByRIClassIDCompletedEventHandler(object sender, GetStudentRIDeviceByRIClassIDCompletedEventArgs e);
    public delegate void GetStudentRIDeviceByRIDeviceIDCompletedEventHandler(object sender, GetStudentRIDeviceByRIDeviceIDCompletedEventArgs e);
    public delegate void GetStudentRIDeviceCompletedEventHandler(object sender, GetStudentRIDeviceCompletedEventArgs e);
    public delegate void GetTeacherStudentRIDeviceCompletedEventHandler(object sender, GetTeacherStudentRIDeviceCompletedEventArgs e);
    /// <summary>
    /// Unlike the Get calls above, this completion also has a typed args object, so a handler for
    /// this post can read a returned value rather than only success or failure.
    /// </summary>
    public delegate void PostUpdateCompletedEventHandler(object sender, PostUpdateCompletedEventArgs e);
}

namespace LanneVan.StudentTestRIDeviceWebService
{
    /// <summary>
    /// The base AsyncCompletedEventArgs is used here, so a handler learns only whether the post
    /// failed or was cancelled and gets no data back.
    /// </summary>
    public delegate void PostOneStudentTestRIDeviceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The two Get completions in this namespace use typed args, while both Post completions use
    /// the base args type.
    /// </summary>
    public delegate void GetStudentTestRIDeviceCompletedEventHandler(object sender, GetStudentTestRIDeviceCompletedEventArgs e);
    public delegate void GetStudentTestRIDeviceByTestIDCompletedEventHandler(object sender, GetStudentTestRIDeviceByTestIDCompletedEventArgs e);
    /// <summary>
    /// Matches the single-item post above: only completion status reaches the handler.
    /// </summary>
    public delegate void PostStudentTestRIDeviceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}

namespace LanneVan.StResultWebService
{
    /// <summary>
    /// The only completion declared for this proxy, and it has a typed args object even though the
    /// operation is a post.
    /// </summary>
    public delegate void PostStResultsCompletedEventHandler(object sender, PostStResultsCompletedEventArgs e);
}

namespace LanneVan.SubjectWebService
{
    /// <summary>
    /// Both Subject completions return data, so each has a dedicated args type.
    /// </summary>
    public delegate void GetAllSubjectCompletedEventHandler(object sender, GetAllSubjectCompletedEventArgs e);
    public delegate void GetSubjectCompletedEventHandler(object sender, GetSubjectCompletedEventArgs e);
}

namespace LanneVan.TestDetailWebService
{
    /// <summary>
    /// Most Get variants below differ only in the key or filter named in the operation, and each
    /// keeps a separate args type, so one handler method cannot subscribe to two of them without a
    /// cast.
    /// </summary>
    public delegate void GetZENLETIXTestDetailsCompletedEventHandler(object sender, GetZENLETIXTestDetailsCompletedEventArgs e);
    public delegate void GetTestDetailCompletedEventHandler(object sender, GetTestDetailCompletedEventArgs e);
    public delegate void GetTestDetailByTestKeyIDCompletedEventHandler(object sender, GetTestDetailByTestKeyIDCompletedEventArgs e);
    public delegate void GetAllTestDetailCompletedEventHandler(object sender, GetAllTestDetailCompletedEventArgs e);
    public delegate void GetTestDetailBySubjectGradeCompletedEventHandler(object sender, GetTestDetailBySubjectGradeCompletedEventArgs e);
    /// <summary>
    /// This is the only completion in this namespace that uses the base args type, so a post
    /// handler here reads no result.
    /// </summary>
    public delegate void PostTestDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetClassZENLETIXTestDetailsCompletedEventHandler(object sender, GetClassZENLETIXTestDetailsCompletedEventArgs e);
    /// <summary>
    /// The Versions variants sit beside their plain counterparts as separate delegate types with
    /// separate args types.
    /// </summary>
    public delegate void GetClassZENLETIXTestVersionsDetailsCompletedEventHandler(object sender, GetClassZENLETIXTestVersionsDetailsCompletedEventArgs e);
    public delegate void GetTeacherTestDetailCompletedEventHandler(object sender, GetTeacherTestDetailCompletedEventArgs e);
    public delegate void GetTeacherTestDetailVersionsCompletedEventHandler(object sender, GetTeacherTestDetailVersionsCompletedEventArgs e);
    public delegate void GetTeacherClassZENLETIXTestDetailsCompletedEventHandler(object sender, GetTeacherClassZENLETIXTestDetailsCompletedEventArgs e);
}

namespace LanneVan.TestQuestionWebService
{
    /// <summary>
    /// Read operations for test questions, each with its own typed args.
    /// </summary>
    public delegate void GetAllTestQuestionCompletedEventHandler(object sender, GetAllTestQuestionCompletedEventArgs e);
    public delegate void GetTestQuestionByTestDetailIDCompletedEventHandler(object sender, GetTestQuestionByTestDetailIDCompletedEventArgs e);
    public delegate void GetTestQuestionCompletedEventHandler(object sender, GetTestQuestionCompletedEventArgs e);
    /// <summary>
    /// The post completion gives status only, like the other no-result operations in this file.
    /// </summary>
    public delegate void PostTestQuestionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetTeacherTestQuestionCompletedEventHandler(object sender, GetTeacherTestQuestionCompletedEventArgs e);
    public delegate void GetTestQuestionByTestDetailIDVersionsCompletedEventHandler(object sender, GetTestQuestionByTestDetailIDVersionsCompletedEventArgs e);
    public delegate void GetTeacherTestQuestionVersionsCompletedEventHandler(object sender, GetTeacherTestQuestionVersionsCompletedEventArgs e);
    /// <summary>
    /// Setting columns reports status only through the base args type.
    /// </summary>
    public delegate void SetTestQuestionColumnsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Setting zoom is paired with a typed args object, so its handler can read a value, unlike the
    /// column setter above.
    /// </summary>
    public delegate void SetTestQuestionZoomCompletedEventHandler(object sender, SetTestQuestionZoomCompletedEventArgs e);
}

namespace LanneVan.TestWebService
{
    /// <summary>
    /// Reads in this namespace use typed args; the single post further down uses the base type.
    /// </summary>
    public delegate void GetAllTestCompletedEventHandler(object sender, GetAllTestCompletedEventArgs e);
    public delegate void GetTestCompletedEventHandler(object sender, GetTestCompletedEventArgs e);
    public delegate void GetTestByTestDetailIDCompletedEventHandler(object sender, GetTestByTestDetailIDCompletedEventArgs e);
    /// <summary>
    /// A handler for this post sees only Error, Cancelled and UserState.
    /// </summary>
    public delegate void PostTestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetTestByClassIDCompletedEventHandler(object sender, GetTestByClassIDCompletedEventArgs e);
    public delegate void GetTeacherTestCompletedEventHandler(object sender, GetTeacherTestCompletedEventArgs e);
    public delegate void GetTeacherTestVersionsCompletedEventHandler(object sender, GetTeacherTestVersionsCompletedEventArgs e);
}

namespace LanneVan.StudentTestWebService
{
    /// <summary>
    /// Completions in this namespace mix the two forms: reads and the single-item posts use typed
    /// args, while bulk posts and the complete call use the base type.
    /// </summary>
    public delegate void GetAllStudentTestCompletedEventHandler(object sender, GetAllStudentTestCompletedEventArgs e);
    /// <summary>
    /// The single-item post has a typed args object, so its handler can read a returned value,
    /// whereas PostStudentTest below returns status only.
    /// </summary>
    public delegate void PostOneStudentTestCompletedEventHandler(object sender, PostOneStudentTestCompletedEventArgs e);
    public delegate void GetStudentTestCompletedEventHandler(object sender, GetStudentTestCompletedEventArgs e);
    public delegate void GetStudentTestByStudentIDCompletedEventHandler(object sender, GetStudentTestByStudentIDCompletedEventArgs e);
    public delegate void GetStudentTestByTestIDCompletedEventHandler(object sender, GetStudentTestByTestIDCompletedEventArgs e);
    public delegate void PostStudentTestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Completing a student test reports status only through the base args type.
    /// </summary>
    public delegate void CompleteStudentTestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Mirrors the plain single-item post: the Versions single-item form returns data, while the
    /// bulk Versions post gives status only.
    /// </summary>
    public delegate void PostOneStudentTestVersionsCompletedEventHandler(object sender, PostOneStudentTestVersionsCompletedEventArgs e);
    public delegate void PostStudentTestVersionsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}

namespace LanneVan.TeacherWebService
{
    /// <summary>
    /// Each teacher lookup key has its own completion type and args type.
    /// </summary>
    public delegate void GetAllTeacherCompletedEventHandler(object sender, GetAllTeacherCompletedEventArgs e);
    public delegate void GetTeacherByProTeacherIDCompletedEventHandler(object sender, GetTeacherByProTeacherIDCompletedEventArgs e);
    public delegate void GetTeacherCompletedEventHandler(object sender, GetTeacherCompletedEventArgs e);
    public delegate void GetTeacherByLoginUserIDCompletedEventHandler(object sender, GetTeacherByLoginUserIDCompletedEventArgs e);
}

namespace LanneVan.StudentWebService
{
    /// <summary>
    /// Each student lookup has its own completion type; the teacher and school lookups here are
    /// still handled through this student proxy.
    /// </summary>
    public delegate void GetAllStudentCompletedEventHandler(object sender, GetAllStudentCompletedEventArgs e);
    public delegate void GetStudentByProStudentIDCompletedEventHandler(object sender, GetStudentByProStudentIDCompletedEventArgs e);
    public delegate void GetStudentCompletedEventHandler(object sender, GetStudentCompletedEventArgs e);
    public delegate void GetStudentByLoginUserIDCompletedEventHandler(object sender, GetStudentByLoginUserIDCompletedEventArgs e);
    public delegate void GetTeacherStudentsCompletedEventHandler(object sender, GetTeacherStudentsCompletedEventArgs e);
    public delegate void GetStudentBySchoolIDCompletedEventHandler(object sender, GetStudentBySchoolIDCompletedEventArgs e);
}

namespace LanneVan.StandardWebService
{
    /// <summary>
    /// Both Standard completions return data through their own args types.
    /// </summary>
    public delegate void GetAllStandardCompletedEventHandler(object sender, GetAllStandardCompletedEventArgs e);
    public delegate void GetStandardCompletedEventHandler(object sender, GetStandardCompletedEventArgs e);
}
