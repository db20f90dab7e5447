// Stand-in for Elderel.Library2.Exceptions.ErrorPageException: the framework shows it as an error page.
using System;

namespace Elderel.Library2.Exceptions
{
	public class ErrorPageException : Exception
	{
		public ErrorPageException()
		{
		}

		public string ErrorTitle { get; set; }
		public string ErrorBody { get; set; }

		public override string Message { get { return ErrorTitle + ": " + ErrorBody; } }
	}
}
