using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DjJoox.Tests
{
    /// <summary>All tests share one database and one screen: they run one at a time.</summary>
    [CollectionDefinition("db")]
    public class DbCollection { }
}
