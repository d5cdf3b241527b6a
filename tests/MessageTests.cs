/*
 * Checks MessageManager's typed broadcasts: delivery to a listener, a broadcast with no listener,
 * a mismatch of argument types, and removal.
 */
using Xunit;

[Collection("Game")]
public class MessageTests
{
    [Fact]
    public void MessageManagerDeliversTypedBroadcastsUntilTheListenerIsRemoved()
    {
        int got = 0;
        System.Action<int, string> onHit = (n, s) => got += n;
        MessageManager.AddListener("hit", onHit);
        MessageManager.Broadcast("hit", 3, "a");
        // A broadcast with no listener passes without error.
        MessageManager.Broadcast("nobody listens", 1);
        Assert.Equal(3, got);
        // Broadcasting with other argument types than the listener's throws.
        Assert.Throws<Messenger.BroadcastException>(() => MessageManager.Broadcast("hit", 3));
        MessageManager.RemoveListener("hit", onHit);
        MessageManager.Broadcast("hit", 5, "b");
        Assert.Equal(3, got);
    }
}
