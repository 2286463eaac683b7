using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void ClockShowsTimeLeftAsMinutesAndPaddedSeconds()
    {
        GameObject clock = new GameObject("Clock");
        clock.AddComponent<GUIText>();
        Clock timer = clock.AddComponent<Clock>();
        Time.time = 10;
        timer.Awake();
        Time.time = 64.3F;
        timer.Update();
        Assert.Equal("2:05", clock.GetComponent<GUIText>().text);
    }
}
