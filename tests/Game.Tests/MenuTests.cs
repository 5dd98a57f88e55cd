using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void HealthNoticeOpensSceneOneAfterTwoSecondsAndTellsAndroid()
    {
        Host.Frames(59);
        Assert.Equal(0, Engine.Scene);
        Assert.Empty(Engine.AndroidCalls);
        Host.Frames(2);
        Assert.Equal(1, Engine.Scene);
        Assert.Equal(new[] { "begain" }, Engine.AndroidCalls);
        Assert.Empty(Engine.Errors);
    }
}
