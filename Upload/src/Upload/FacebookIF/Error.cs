/*
 * An exception whose Code reads the number from the first "(#digits)" in its message, or 0 when
 * there is none.
 */
using System;
using System.Text.RegularExpressions;

namespace Upload.FacebookIF
{
	public class Error : Exception
	{
		public Error(string message) : base(message)
		{
		}

		public Error() : base("")
		{
		}
		
		public int Code {
			get {
				int _ret;
				if (string.IsNullOrEmpty(Message)) _ret = 0;
				else {
					// For example, "Invalid token (#190)" gives 190.
					Match m = new Regex(@"\(#(\d+)\)").Match(Message);
					if (m.Success) _ret = int.Parse(m.Groups[1].Captures[0].Value);
					else _ret = 0;
				}
				return _ret;
			}
		}
	}
}
