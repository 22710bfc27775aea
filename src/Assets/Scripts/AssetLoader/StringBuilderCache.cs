/*
 * Keeps one StringBuilder per thread for reuse: Acquire hands it out and empties the slot, and
 * GetStringAndRelease returns the text and puts the builder back.
 */
using System;
using System.Text;

/// <summary>
/// 复用StringBuilder，减少拼接字符串时的分配
/// </summary>
public static class StringBuilderCache
{
	private const int MaxBuilderSize = 360;

	[ThreadStatic]
	private static StringBuilder s_Cached;

	public static StringBuilder Acquire(int capacity = 16)
	{
		// A request over 360 characters, or over the cached builder's capacity, gets a new builder
		// and leaves the cache untouched.
		if (capacity <= MaxBuilderSize)
		{
			StringBuilder sb = s_Cached;
			if (sb != null && capacity <= sb.Capacity)
			{
				s_Cached = null;
				sb.Length = 0;
				return sb;
			}
		}
		return new StringBuilder(capacity);
	}

	public static string GetStringAndRelease(StringBuilder sb)
	{
		string result = sb.ToString();
		// Builders that grew past 360 characters are not kept, so the cache never holds a large
		// buffer.
		if (sb.Capacity <= MaxBuilderSize)
		{
			s_Cached = sb;
		}
		return result;
	}
}
