using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace ElderelHost
{
	/// <summary>
	/// An ASP.NET application in this process (Mono's System.Web): a folder holding web.config, which maps
	/// *.aspx to the framework's pages, and bin/, a copy of this program's folder.
	/// </summary>
	public class WebHost : MarshalByRefObject
	{
		private const string WebConfig = "<configuration><system.web><httpHandlers><clear/>"
			+ "<add verb=\"*\" path=\"*.aspx\" type=\"Elderel.Library2.Web.WebXmlPage, Elderel.Library2\"/>"
			+ "</httpHandlers></system.web></configuration>";

		public static WebHost Create()
		{
			string bin = Path.GetDirectoryName(new Uri(typeof(WebHost).Assembly.CodeBase).LocalPath);
			string dir = Path.Combine(Path.GetTempPath(), "elderel-web-" + Guid.NewGuid().ToString("N"));
			Copy(bin, Path.Combine(dir, "bin"));
			File.WriteAllText(Path.Combine(dir, "web.config"), WebConfig);
			return (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", dir);
		}

		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string folder in Directory.GetDirectories(from))
				Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
		}

		/// <summary>
		/// Serves a URL ("page.aspx?query") for the user of the cookie; posts the fields if given
		/// ("A.B=1&amp;C.D=2"). Returns the status line, the redirect if any, and the page.
		/// </summary>
		public string Run(string url, string form, string cookie)
		{
			int query = url.IndexOf('?');
			StringWriter output = new StringWriter();
			HostRequest request = new HostRequest(query < 0 ? url : url.Substring(0, query), query < 0 ? "" : url.Substring(query + 1), output, form, cookie);
			HttpRuntime.ProcessRequest(request);
			request.WaitForEnd();
			return request.Status + (request.Location == null ? "" : "\nLocation: " + request.Location) + "\n\n" + output;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
