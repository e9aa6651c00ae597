using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartLoadsTheShootingRangeAtLevelOne()
    {
        Game.Start(0);
        Game.Run("click start");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Power.level);
    }
}
