/*
 * Checks that getErrorBit reads hex with or without 0x, and gives 0 for empty, invalid or
 * over-FFFF input.
 */
using WindowsFormsApp12;
using Xunit;

public class ErrorBitTests
{
    [Theory]
    [InlineData("0x0010", 16)]
    [InlineData("FFFF", 65535)]
    [InlineData("", 0)]
    [InlineData("zz", 0)]
    [InlineData("0x10000", 0)]
    public void GetErrorBitDecodesHex(string bit, int expected)
    {
        Assert.Equal(expected, new ERRDETAIL { Bit = bit }.getErrorBit());
    }
}
