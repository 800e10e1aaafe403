/*
 * Provides extension shorthands for conversion and formatting; each formatter splices its pattern
 * into a composite format string.
 */
using System;
namespace BelteRio.GNL.Business
{
	public static class Extensions
	{
		public static bool IsNullOrWhiteSpace(this string source)
		{
			return string.IsNullOrWhiteSpace(source);
		}
		public static int ToInt32(this object source)
		{
			return Convert.ToInt32(source);
		}
		public static byte ToByte(this object source)
		{
			return Convert.ToByte(source);
		}
		public static double ToDouble(this object source)
		{
			return Convert.ToDouble(source);
		}
		public static string ToFormattedString(this object source, string format)
		{
			// For example, "D6" becomes "{0:D6}", turning 42 into "000042". String.Format uses the
			// current culture, so group and decimal separators follow it.
			return string.Format("{0:" + format + "}", source);
		}
		public static string ToDateTimeFormat(this object source)
		{
			return source.ToFormattedString("dd.MM.yyyy HH:mm:ss");
		}
		public static string ToDateFormat(this object source)
		{
			return source.ToFormattedString("dd.MM.yyyy");
		}
		public static string ToOrderIDFormat(this object source)
		{
			return source.ToFormattedString("D6");
		}
		public static string ToCurrencyFormat(this object source)
		{
			return source.ToFormattedString("#,##0.00 TL");
		}
		public static string ToNumberWithGroupSeperatorFormat(this object source)
		{
			return source.ToFormattedString("#,##0");
		}
	}
}
