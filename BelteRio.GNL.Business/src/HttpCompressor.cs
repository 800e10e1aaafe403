using System;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;

namespace BelteRio.GNL.Business
{
	/// <summary>
	/// HttpCompressor to compress the response.
	/// </summary>
	public class HttpCompressor
	{
		/// <summary>
		/// Compress the response.
		/// </summary>
		/// <param name="context">The http context.</param>
		public static void Compress(HttpContext context)
		{
			// The header checks and SetEncoding use HttpContext.Current while the filter goes on
			// the context argument, so both must be the current request. The new stream wraps the
			// existing filter, so compressed bytes still pass through any earlier filter.
			if (IsEncodingAccepted("gzip"))
			{
				context.Response.Filter = new GZipStream(context.Response.Filter, CompressionMode.Compress);
				SetEncoding("gzip");
			}
			else if (IsEncodingAccepted("deflate"))
			{
				context.Response.Filter = new DeflateStream(context.Response.Filter, CompressionMode.Compress);
				SetEncoding("deflate");
			}
		}

        public static string Minify(string body)
        {

            // Only lines starting with // after trimming are dropped; a // after code on the same
            // line stays.
            string[] _lines = body.Split(new string[] { Environment.NewLine },
                StringSplitOptions.RemoveEmptyEntries);

           StringBuilder _sb = new StringBuilder();
            foreach (string _line in _lines)
            {
                string _t = _line.Trim();
                if ((_t.Length > 0) && (!_t.StartsWith("//")))
                    _sb.AppendLine(_t.Trim());
            }

            body = _sb.ToString();
            body =
                Regex.Replace(body, @"/\*.*?\*/", string.Empty,
                    RegexOptions.Singleline | RegexOptions.Compiled);
			body =
                Regex.Replace(body, @"^\s*", string.Empty,
                    RegexOptions.Multiline | RegexOptions.Compiled);
            body =
                Regex.Replace(body, @"\s*[\r\n]", "\r\n",
                    RegexOptions.ECMAScript | RegexOptions.Compiled);
            // For example "if (a)\r\n{\r\nb , c ;" becomes "if (a){b,c;" after this and the next
            // two replacements.
            body =
                Regex.Replace(body, @"\s*{\s*", @"{",
                    RegexOptions.ECMAScript | RegexOptions.Compiled);
            body =
                Regex.Replace(body, @"\s*,\s*", @",",
                    RegexOptions.ECMAScript | RegexOptions.Compiled);
            body =
                Regex.Replace(body, @"\s*;\s*", @";",
                    RegexOptions.ECMAScript | RegexOptions.Compiled);
            // The lookbehind checks the word just before this line break, so a line ending in a
            // listed keyword joins the next with a space: "return\r\nx" becomes "return x".
            body =
                Regex.Replace(body,
                              @"\r\n(?<=\b(abstract|boolean|break|byte|case|catch|char|class|const|continue|default|delete|do|double|else|extends|false|final|finally|float|for|function|goto|if|implements|import|in|instanceof|int|interface|long|native|new|null|package|private|protected|public|return|short|static|super|switch|synchronized|this|throw|throws|transient|true|try|typeof|var|void|while|with)\r\n)",
                              @" ",
                              RegexOptions.ECMAScript | RegexOptions.Compiled);
			return body;
		}

		/// <summary>
		/// Checks is the given encoding is accepted.
		/// </summary>
		/// <param name="encoding">The encoding to be checked for.</param>
		/// <returns>True if the encoding is accepted.</returns>
		private static bool IsEncodingAccepted(string encoding)
		{
			// Plain substring test on the header; quality values are not parsed, and a missing
			// header counts as not accepted.
			return HttpContext.Current.Request.Headers["Accept-encoding"] != null &&
				HttpContext.Current.Request.Headers["Accept-encoding"].Contains(encoding);
		}

		/// <summary>
		/// Sets the content encoding header.
		/// </summary>
		/// <param name="encoding">The encoding to use.</param>
		private static void SetEncoding(string encoding)
		{
			HttpContext.Current.Response.AppendHeader("Content-encoding", encoding);
		}
	}
}
