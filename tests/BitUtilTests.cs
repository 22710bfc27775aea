/*
 * Checks that Lua scripts reach the bitwise helpers through LuaBinder and that a call with too few
 * arguments fails.
 */
using LuaInterface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BitUtilTests
{
    [Fact]
    public void LuaCallsBitUtilThroughItsWrap()
    {
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                r = { BitUtil.And(12, 10), BitUtil.Or(12, 10), BitUtil.Xor(12, 10), BitUtil.Not(0), BitUtil.Lshift(1, 4), BitUtil.Rshift(-16, 2) }
                ok, err = pcall(BitUtil.And, 1)");
            var r = L.GetTable("r");
            // Lua numbers come back as doubles: 12 AND 10 gives 1000b = 8, OR gives 14, XOR gives
            // 6, NOT 0 gives -1, and -16 shifted right by 2 keeps its sign as -4.
            Assert.Equal(new object[] { 8.0, 14.0, 6.0, -1.0, 16.0, -4.0 }, new[] { r[1], r[2], r[3], r[4], r[5], r[6] });
            Assert.Equal(false, L["ok"]);
            Assert.Contains("no overload for method takes '1' arguments", (string)L["err"]);
        }
    }
}
