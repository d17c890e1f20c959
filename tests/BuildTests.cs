using Xunit;

namespace Valbeno.Tests
{
    public class PowerLogicTests
    {
        [Fact]
        public void InteropAssemblyLoads()
        {
            Assert.Equal("PowerLogic", typeof(PowerLogic.ApplicationClass).Assembly.GetName().Name);
        }
    }
}
