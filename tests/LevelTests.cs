using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    readonly Host host = new Host();

    static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void LevelStartShowsTheTaskInTheLanguageAndCountsDown()
    {
        host.Do("pref dil tr");
        host.Do("scene level_3");
        Assert.Equal("Gorev: Park alanina park etmek", Get<GUIText>("GUITask").text);
        host.Do("wait 1");
        Assert.Equal("59", Get<GUIText>("TimerLabel").text);
    }
}
