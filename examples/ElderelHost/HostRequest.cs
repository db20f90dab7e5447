/*
 * Feeds one in-process ASP.NET request to the hosting runtime and records what comes back. The
 * constructor turns optional form text into a UTF-8 body; a body switches the verb to POST and
 * adds the content headers. SendStatus and SendKnownResponseHeader capture the status code and
 * Location. After handing the request to the runtime, the caller calls WaitForEnd, which blocks
 * until EndOfRequest signals.
 */
using System.IO;
using System.Text;
using System.Threading;
using System.Web.Hosting;

namespace ElderelHost
{
	/// <summary>One request: GET, or POST of url-encoded fields, with a cookie; keeps status and redirect.</summary>
	internal class HostRequest : SimpleWorkerRequest
	{
		private readonly string fPath;
		private readonly byte[] fBody;
		private readonly string fCookie;
		private readonly ManualResetEvent fEnd = new ManualResetEvent(false);

		public HostRequest(string page, string query, TextWriter output, string form, string cookie) : base(page, query, output)
		{
			// Example: both "a/b.aspx" and "/a/b.aspx" give "/a/b.aspx".
			fPath = "/" + page.TrimStart('/');
			fBody = form == null ? null : Encoding.UTF8.GetBytes(form);
			fCookie = cookie;
			// Starts at 200 so that a response which never calls SendStatus still reports 200.
			Status = 200;
		}

		public int Status { get; private set; }
		public string Location { get; private set; }

		// The whole page path is the file path (the base would take what follows a first '/' as path info).
		public override string GetUriPath()
		{
			return fPath;
		}

		public override string GetFilePath()
		{
			return fPath;
		}

		public override string GetPathInfo()
		{
			return "";
		}

		public override string GetHttpVerbName()
		{
			return fBody == null ? "GET" : "POST";
		}

		public override string GetKnownRequestHeader(int index)
		{
			if (index == HeaderCookie) return fCookie;
			if (fBody != null && index == HeaderContentType) return "application/x-www-form-urlencoded";
			// Counts bytes of the UTF-8 body rather than characters of form, so one Chinese
			// character adds 3, not 1.
			if (fBody != null && index == HeaderContentLength) return fBody.Length.ToString();
			return base.GetKnownRequestHeader(index);
		}

		public override byte[] GetPreloadedEntityBody()
		{
			return fBody;
		}

		public override bool IsEntireEntityBodyIsPreloaded()
		{
			return fBody != null;
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			Status = statusCode;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			if (index == HeaderLocation) Location = value;
			base.SendKnownResponseHeader(index, value);
		}

		public override void EndOfRequest()
		{
			fEnd.Set();
		}

		public void WaitForEnd()
		{
			// The wait's result is discarded, so after 30 seconds this returns exactly as it does
			// for a finished request.
			fEnd.WaitOne(30000);
		}
	}
}
