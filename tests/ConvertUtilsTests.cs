/*
 * Checks the converters' fallbacks: blank, malformed or out-of-range text gives the default (0 or
 * false unless one is passed), numbers are read with surrounding spaces trimmed, "yes" is not true
 * but "True" is, and null becomes an empty string.
 */
using Xunit;

namespace DallaTo.Modules.SnowFall.Tests
{
    public class ConvertUtilsTests
    {
        [Fact]
        public void BlankMalformedAndOutOfRangeValuesGiveTheDefault()
        {
            Assert.Equal(0, ConvertUtils.ToInt32(""));
            Assert.Equal(0, ConvertUtils.ToInt32("abc"));
            // 99999999999 is above Int32's maximum of 2147483647, so it must fall back to 0 rather
            // than overflow or throw.
            Assert.Equal(0, ConvertUtils.ToInt32("99999999999"));
            Assert.Equal(7, ConvertUtils.ToInt32("x", 7));
            Assert.Equal(42, ConvertUtils.ToInt32(" 42 "));

            Assert.False(ConvertUtils.ToBoolean(null));
            Assert.False(ConvertUtils.ToBoolean("yes"));
            Assert.True(ConvertUtils.ToBoolean("", true));
            Assert.True(ConvertUtils.ToBoolean("True"));

            Assert.Equal(string.Empty, ConvertUtils.ToString(null));
        }
    }
}
