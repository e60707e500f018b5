using TorsaRen.Extend;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Tree()
    {
        Assert.Equal("B", ExTreeCode.GetNextStringCode("A"));
        Assert.Equal("", System.Environment.SystemDirectory);
    }
}
