/*
 * Reads Logger's private static scope through reflection to check how Write and PopScope nest
 * scopes.
 */
using Xunit;

public class LoggerTests
{
    [Fact]
    public void NestedScopesPopBackToTheirParent()
    {
        Logger.Write("A");
        Logger.Write("B");
        Logger.PopScope("B");
        Logger.Write("C");
        var scope = typeof(Logger).GetField("scope", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        // After B is popped, C is expected to join A's scope directly.
        Assert.Equal("A［C", scope.GetValue(null));
        Logger.PopScope("A");
        Assert.Equal("", scope.GetValue(null));
    }
}
