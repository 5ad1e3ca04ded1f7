/*
 * Shared static holder for the source server value, which SetWSURL checks when building service
 * URLs.
 */
namespace LanneVan
{
	public static class Globals
	{
		static string sourceServer;
		public static string SourceServer
		{
			get{return sourceServer;}
			set{sourceServer=value;}
		}
	}
}
