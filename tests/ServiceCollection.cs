using Xunit;

namespace LorreTro.VirtualFirewall.Tests
{
    /// <summary>
    /// All test classes share one stand-in service
    /// </summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
