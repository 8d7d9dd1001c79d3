/*
 * Static helpers for unique name truncation, color-to-hex strings, and pixel, twip and font-point
 * conversions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FEXtoDWX
{
	public static class Utilities
	{
		/// <summary>
		/// Cuts value to max characters, then appends 1, 2, … until the name is not in values. When
		/// the suffix no longer fits, it replaces the tail: with max 4 and "abcd" taken, the result
		/// is "abc1". The result is not added to values.
		/// </summary>
		public static string MakeUniqueName(String value, HashSet<String> values, int max)
		{
			int suffix = 0;
			value = value.Substring(0, Math.Min(value.Length, max));
			string temp = value;
			while (values.Contains(value))
			{
				suffix++;
				string s = suffix.ToString();
				if (s.Length + temp.Length <= max)
				{
					value = temp + s;
				}
				else
				{
					value = temp.Substring(0, max - s.Length) + s;
				}
			}
			return value;
		}

		public static string HexConverter(Color c)
		{
			return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
		}

		public static string HexConverter(uint colorDWORD)
		{
			// The low byte is red: 0x00FF8040 gives #4080FF.
			return "#" + (0xff & colorDWORD).ToString("X2") + ((0xff00 & colorDWORD) >> 8).ToString("X2") + ((0xff0000 & colorDWORD) >> 16).ToString("X2");
		}

		public static float ConvertPixelsToTwips(float pixels, int DPI)
		{
			// 1440 twips per inch, so 96 pixels at 96 DPI gives 1440.
			return (float)(pixels * 1440.0 / DPI);
		}

		public static int ConvertFontPointsToTwips(int fontPoint, int DPI)
		{
			// 20 twips per point; DPI is unused.
			return (int)(20.0 * fontPoint);
		}

		public static int ConvertPixelsToFontPoints(float pixelHeight, int DPI)
		{
			// The pixel height is truncated before integer division, so 50.9 px at 96 DPI gives
			// 37.
			return ((int)pixelHeight * 72) / DPI;
		}
	}
}
