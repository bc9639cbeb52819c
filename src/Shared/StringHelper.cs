/*
 * Substring helpers that return the whole text when it is already short enough.
 */
using System;

namespace Obsalin.Shared;

public static class StringHelper
{
	public static string Right(string text, int length) => text.Length <= length ? text : text.Substring(text.Length - length);

	public static string Left(string text, int length) => text.Length <= length ? text : text.Substring(0, length);

	/// <summary>
	/// Gives the text between the first start and the next end after it, or empty if either is
	/// missing: ("a[b]c", "[", "]") gives "b".
	/// </summary>
	public static string GetBetween(string text, string start, string end)
	{
		int from = text.IndexOf(start, StringComparison.Ordinal);
		if (from < 0) return "";
		from += start.Length;
		int to = text.IndexOf(end, from, StringComparison.Ordinal);
		return to < 0 ? "" : text.Substring(from, to - from);
	}
}
