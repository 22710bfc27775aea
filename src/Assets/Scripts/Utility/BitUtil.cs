// Bit operations on ints for Lua (registered as the static library "BitUtil" by BitUtilWrap).
public static class BitUtil
{
	public static int And(int left, int right) { return left & right; }
	public static int Or(int left, int right) { return left | right; }
	public static int Xor(int left, int right) { return left ^ right; }
	public static int Not(int value) { return ~value; }
	/// <summary>
	/// Only the low five bits of bits are used, so Lshift(1, 33) is 2.
	/// </summary>
	public static int Lshift(int value, int bits) { return value << bits; }
	/// <summary>
	/// Arithmetic shift that copies the sign bit, so Rshift(-8, 1) is -4.
	/// </summary>
	public static int Rshift(int value, int bits) { return value >> bits; }
}
