/*
 * Plays the level scenes through a Host with one text command per step, then checks wheels, GUI
 * texts, shown objects and saved preferences. The checks read global state (GameObject.Find,
 * PlayerPrefs and the static flags of LevelManager and SmoothFollow), so the assembly attribute
 * turns off parallel runs for every test class. Each test starts from a new Host set to English by
 * the constructor, and Play fails on the first command the Host rejects, naming that command.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The level jobs, played through the example host's scenes and commands.</summary>
public class LevelTests
{
    readonly Host host = new Host();

    /// <summary>
    /// Tests that need Turkish or Russian texts set dil again as the first command, before their
    /// scene loads.
    /// </summary>
    public LevelTests() => host.Do("pref dil eng");

    void Play(params string[] lines)
    {
        foreach (string line in lines) Assert.True(host.Do(line), line);
    }

    static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
    /// <summary>
    /// activeInHierarchy rather than activeSelf, so an object whose own flag is on still counts as
    /// hidden under an inactive parent.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name).activeInHierarchy;
    /// <summary>
    /// A key never written is expected to read as an empty string, as the no-win test checks for
    /// level2star.
    /// </summary>
    static string Pref(string key) => PlayerPrefs.GetString(key);

    [Fact]
    public void LevelStartShowsTheTaskInTheLanguageAndCountsDown()
    {
        Play("pref dil tr", "scene level_3");
        Assert.Equal("Gorev: Park alanina park etmek", Get<GUIText>("GUITask").text);
        // The timer reads 60 right after a level loads, so one second later it shows 59.
        Play("wait 1");
        Assert.Equal("59", Get<GUIText>("TimerLabel").text);
        Play("scene level_4");
        Assert.Equal("Gorev: Romork'u baglamak", Get<GUIText>("GUITask").text);
    }

    [Fact]
    public void TimeOutEndsTheGameAndBrakesTheTruck()
    {
        // 59.9 seconds on the pedal plus 0.2 seconds of waiting runs past the 60-second timer, so
        // the level ends by time out with nothing hit.
        Play("scene level_1", "hold PedalAcelerador 59.9", "wait 0.2");
        Assert.Equal("Time Out!", Get<GUIText>("ResultLabel").text);
        Assert.True(Shown("GUIResults"));
        Assert.False(Shown("GUIGameControls"));
        Assert.False(Shown("Boton_siguiente"));
        // After the time out every wheel is expected to hold a brake torque of 1000.
        foreach (string wheel in new[] { "FrontLeftWheel", "FrontRightWheel", "BackLeftWheel", "BackRightWheel" })
            Assert.Equal(1000, Get<WheelCollider>(wheel).brakeTorque);
    }

    /// <summary>
    /// Waits of 15, 30 and 50 seconds before the win give 3, 2 and 1 stars; the count is checked
    /// both in the saved pref and in the name of the star texture.
    /// </summary>
    [Theory]
    [InlineData(15, "3", "Excellent!")]
    [InlineData(30, "2", "Good job!")]
    [InlineData(50, "1", "Could be better...")]
    public void ParkingStoppedWinsStarsByTheTimeLeftAndUnlocksTheNextLevel(int seconds, string stars, string text)
    {
        Play("scene level_7", "wait " + seconds, "trigger Camion WinPoint");
        Assert.Equal(stars, Pref("level7star"));
        Assert.Equal("unlocked", Pref("level8"));
        Assert.Equal(text, Get<GUIText>("ResultLabel").text);
        Assert.Equal("Stars_" + stars, Get<GUITexture>("Stars").texture.name);
        Assert.True(Shown("Boton_siguiente"));
    }

    [Fact]
    public void TheLastLevelCongratulatesAndHidesTheNextButton()
    {
        // Winning level 25 at once still saves 3 stars, but with no level after it the next button
        // stays hidden.
        Play("scene level_25", "trigger Camion WinPoint");
        Assert.Equal("Congratulations! You've unlocked all levels", Get<GUIText>("ResultLabel").text);
        Assert.Equal("3", Pref("level25star"));
        Assert.False(Shown("Boton_siguiente"));
    }

    [Fact]
    public void NoWinWhileMovingOrWithoutTheNeededTrailer()
    {
        // A truck at speed 1 does not win; on level 2 a truck without the trailer does not win
        // either, keeps the attach task and saves no star pref.
        Play("scene level_1", "speed 1", "trigger Camion WinPoint");
        Assert.False(Shown("GUIResults"));
        Play("scene level_2", "trigger Camion WinPoint");
        Assert.Equal("Task: Attach the trailer", Get<GUIText>("GUITask").text);
        Assert.False(Shown("GUIResults"));
        Assert.Equal("", Pref("level2star"));
    }

    [Fact]
    public void CrashingIntoAnythingButTheIgnoredNamesEndsTheGame()
    {
        // Ground and the trailer Acoplado are ignored, so neither ends the game nor plays a sound;
        // hitting Wall plays CrashSound and shows the Russian crash text.
        Play("pref dil ru", "scene level_1", "collide Camion Ground", "collide Camion Acoplado");
        Assert.False(Shown("GUIResults"));
        Assert.Null(Get<AudioSource>("Camion").lastOneShot);
        Play("collide Camion Wall");
        Assert.Equal("CrashSound", Get<AudioSource>("Camion").lastOneShot.name);
        Assert.Equal("Зразбившийся", Get<GUIText>("ResultLabel").text);
        Assert.True(LevelManager.gameEnded);
    }

    [Fact]
    public void PedalsAndGearLeverDriveTheWheels()
    {
        Play("scene level_1", "hold PedalAcelerador 0.5");
        Assert.Equal(100, Get<WheelCollider>("FrontRightWheel").motorTorque); // 400 / GearRatio[0] 4
        Assert.Equal(100, Get<WheelCollider>("BackLeftWheel").motorTorque);
        // At speed 7 the pedal gives no torque at all.
        Play("speed 7", "hold PedalAcelerador 0.5");
        Assert.Equal(0, Get<WheelCollider>("BackLeftWheel").motorTorque);
        // After the gear lever tap the pedal gives -100, the first-gear 100 with its sign flipped;
        // at speed 4 this gives no torque.
        Play("speed 2", "hold PedalAcelerador", "tap PalancaCambios", "hold PedalAcelerador 0.5");
        Assert.Equal(-100, Get<WheelCollider>("BackRightWheel").motorTorque);
        Assert.Equal(0, Get<WheelCollider>("FrontRightWheel").motorTorque); // not the last forward torque
        Play("speed 4", "hold PedalAcelerador 0.5");
        Assert.Equal(0, Get<WheelCollider>("BackRightWheel").motorTorque);
        // The brake pedal puts 1000 on every wheel; with no pedal held, 0.1 seconds later the back
        // wheels keep 25 and the front wheels 0.
        Play("hold PedalFreno 0.5");
        Assert.Equal(1000, Get<WheelCollider>("FrontLeftWheel").brakeTorque);
        Play("wait 0.1");
        Assert.Equal(25, Get<WheelCollider>("BackLeftWheel").brakeTorque);
        Assert.Equal(0, Get<WheelCollider>("FrontLeftWheel").brakeTorque);
    }

    [Fact]
    public void SteeringWheelTurnsTheFrontWheelsAndGearsFollowTheRpm()
    {
        // Steer angle is the steering wheel turn divided by 16 with the sign flipped, so 160 gives
        // -10; a turn of -600 is expected to stop at 450 degrees, giving 450 / 16 = 28.125.
        Play("scene level_1", "turn Volante 160");
        Assert.Equal(-10, Get<WheelCollider>("FrontLeftWheel").steerAngle, 2);
        Assert.Equal(-10, Get<WheelCollider>("FrontRightWheel").steerAngle, 2);
        Play("release", "turn Volante -600");
        Assert.Equal(450 / 16f, Get<WheelCollider>("FrontLeftWheel").steerAngle, 2);
        // Releasing the wheel brings the front wheels back to 0 within 0.02 seconds.
        Play("release", "wait 0.02");
        Assert.Equal(0, Get<WheelCollider>("FrontLeftWheel").steerAngle, 2);
        CamionManejo truck = Get<CamionManejo>("Camion");
        // Gear and engine pitch follow the rpm command: 1000 gives gear 2 and pitch 1 + 2000 /
        // 3000, about 1.667; 200 keeps gear 2, 300 drops to gear 0, and 5000 gives pitch 2.
        Play("rpm 1000", "wait 0.1");
        Assert.Equal(2, truck.CurrentGear);
        Assert.Equal(1 + 2000f / 3000, Get<AudioSource>("Camion").pitch, 3);
        Play("rpm 200", "wait 0.1");
        Assert.Equal(2, truck.CurrentGear);
        Play("rpm 300", "wait 0.1");
        Assert.Equal(0, truck.CurrentGear);
        Play("rpm 5000", "wait 0.1");
        Assert.Equal(2, Get<AudioSource>("Camion").pitch);
    }

    [Fact]
    public void HitchAttachesOnceThenTheButtonUnhooksAndHooksWhileTheHitchesOverlap()
    {
        // The first overlap of the two hitches hooks the trailer's joint to Camion, enables the
        // hitch button and moves on to the parking task. Each tap then unhooks or hooks again, and
        // the close camera is on only while unhooked. Touching and leaving Ground does not end the
        // hitch overlap, but once the hitches part the button is disabled and the trailer stays
        // unhooked.
        Play("scene level_2", "trigger EngancheCamion EngancheAcoplado");
        ConfigurableJoint joint = Get<ConfigurableJoint>("Acoplado");
        SmoothFollow follow = Get<SmoothFollow>("Main Camera");
        Assert.Equal("Camion", joint.connectedBody.name);
        Assert.True(Get<GUITexture>("BotonEnganche").enabled);
        Assert.Equal("Task: Park in the parking zone", Get<GUIText>("GUITask").text);
        Assert.False(follow.closeCamera);
        Play("tap BotonEnganche");
        Assert.Null(joint.connectedBody);
        Assert.True(follow.closeCamera);
        Play("trigger EngancheCamion Ground", "leave EngancheCamion Ground", "tap BotonEnganche");
        Assert.Equal("Camion", joint.connectedBody.name);
        Assert.False(follow.closeCamera);
        Play("tap BotonEnganche", "leave EngancheCamion EngancheAcoplado", "tap BotonEnganche");
        Assert.False(Get<GUITexture>("BotonEnganche").enabled);
        Assert.Null(joint.connectedBody);
    }

    [Fact]
    public void EscapeAsksBeforeLeavingTheLevel()
    {
        // Holding Escape for 0.02 seconds draws the leave prompt; a click at (600, 420) closes it
        // and the timer still reaches 59 a second later, while a click at (600, 320) leaves for
        // anasayfa.
        Play("scene level_1", "key Escape 0.02");
        Assert.Contains(GUI.drawn, d => d.Contains("ARE YOU SURE YOU WANT TO"));
        Play("click 600 420", "wait 1");
        Assert.DoesNotContain(GUI.drawn, d => d.Contains("YES"));
        Assert.Equal("59", Get<GUIText>("TimerLabel").text);
        Play("key Escape 0.02", "click 600 320");
        Assert.Equal("anasayfa", Application.loadedLevelName);
    }

    [Fact]
    public void ResultButtonsLoadTheirScenesAndResetTheFollowCamera()
    {
        GUIText loading = null;
        // The loading scene is gone once level_3 has loaded, so its builder is wrapped to grab
        // LoadingText while it still exists.
        System.Action build = Engine.scenes["loading"];
        Engine.scenes["loading"] = () => { build(); loading = Get<GUIText>("LoadingText"); };
        Play("pref dil tr", "scene level_2", "trigger EngancheCamion EngancheAcoplado", "trigger Camion WinPoint");
        // Both camera flags are set so the test can see that moving to the next level clears them,
        // along with gameEnded.
        SmoothFollow.takip = SmoothFollow.baglimi = true;
        Play("tap Boton_siguiente");
        Assert.Equal("YUKLENIYOR..", loading.text);
        Assert.Equal("level_3", Application.loadedLevelName);
        Assert.False(SmoothFollow.takip || SmoothFollow.baglimi || LevelManager.gameEnded);
        Assert.Equal("60", Get<GUIText>("TimerLabel").text);
        // Five seconds in, a crash and the repeat button reload level_3 with its timer back at 60;
        // a second crash and the menu button load main_menu.
        Play("platform WindowsEditor", "wait 5", "collide Camion Wall", "tap Boton_repetir");
        Assert.Equal("level_3", Application.loadedLevelName);
        Assert.Equal("60", Get<GUIText>("TimerLabel").text);
        Play("collide Camion Wall", "tap Boton_menu");
        Assert.Equal("main_menu", Application.loadedLevelName);
    }
}
