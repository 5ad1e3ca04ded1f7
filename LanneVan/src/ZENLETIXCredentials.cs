/*
 * Holds login credentials and the site path as shared static state, and rewrites web service proxy
 * URLs against that path. SetWSURL loads the path from ZENLETIXWebServiceURL the first time it
 * finds it empty. IsLocal and SetEnvironment read and write the process's LOCAL_ONLINE environment
 * variable.
 */
using System;

namespace LanneVan
{
	public class ZENLETIXCredentials
	{
		static string  mstrUsername;
		static string  mstrPassword;
		static string  mstrWebSitePath;

		static public string Username
		{
			get { return mstrUsername; }
			set { mstrUsername = value; }
		}

		static public string Password
		{
			get { return mstrPassword; }
			set { mstrPassword = value; }
		}

		static public string WebSitePath
		{
			get { return mstrWebSitePath; }
			set { mstrWebSitePath = value; }
		}

		static public string SetWSURL(string URLin)
		{
			string[] URLarray = URLin.Split('/');
			string URLend = URLarray[3];
			if (string.IsNullOrEmpty(mstrWebSitePath))
			{
				ZENLETIXWebServiceURL wsc = new ZENLETIXWebServiceURL();
				wsc.GetWebServiceURL();
				mstrWebSitePath = wsc.WebServiceURL;
			}

			if (Globals.SourceServer != string.Empty)
			{
				URLend += "?source=ccss";
			}
			return WebSitePath + URLend;

		}

		static public bool IsLocal()
		{
			string localOnline = "";
			bool isLocal = false;
			try
			{
				localOnline = System.Environment.GetEnvironmentVariable("LOCAL_ONLINE");
			}
			catch
			{
				localOnline = "ONLINE";
			}
			if (localOnline == "LOCAL")
				isLocal = true;
			return isLocal;
		}

		static public void SetEnvironment(string LocalOnline)
		{
			if (LocalOnline == "ONLINE")
				System.Environment.SetEnvironmentVariable("LOCAL_ONLINE", "ONLINE");
			else
				System.Environment.SetEnvironmentVariable("LOCAL_ONLINE", "LOCAL");
		}



	}
}
