/*
 * Plays the camera, barrier, menu, layout and walking scenes through a Host and checks which
 * objects are active, GUI colours and sizes, animation names and transforms. Directions and
 * positions are compared with Near, which accepts a distance under 0.05 and prints both vectors
 * when it fails.
 */
using UnityEngine;
using Xunit;

/// <summary>The camera, barrier, menu, layout and walk jobs, played through the example host.</summary>
public class MenuAndCameraTests
{
    readonly Host host = new Host();

    void Play(params string[] lines)
    {
        foreach (string line in lines) Assert.True(host.Do(line), line);
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.05f, expected + " vs " + actual);

    [Fact]
    public void CameraButtonsTurnTheTargetAndSwitchCameras()
    {
        // Holding Camera_benim shows it at alpha 0.4 and switches to CameraYukari, hiding Main
        // Camera and Volante; once released it goes back to 0.32 and the main view returns.
        Play("scene level_1", "hold Camera_benim");
        Assert.Equal(0.4f, Get<GUITexture>("Camera_benim").color.a);
        Assert.True(Find("CameraYukari").activeSelf);
        Assert.False(Find("Main Camera").activeSelf);
        Assert.False(Find("Volante").activeSelf);
        // One second on Camera_izquierda turns CameraTarget 90 degrees so its forward points along
        // +x; on OSXEditor, about a second on Camera_derecha turns it back to +z.
        Play("release", "hold Camera_izquierda 1");
        Assert.Equal(0.32f, Get<GUITexture>("Camera_benim").color.a);
        Near(new Vector3(1, 0, 0), Find("CameraTarget").transform.rotation * Vector3.forward);
        Assert.False(Find("CameraYukari").activeSelf);
        Assert.True(Find("Main Camera").activeSelf && Find("Volante").activeSelf);
        Play("platform OSXEditor", "hold Camera_derecha");
        Assert.Equal(0.35f, Get<GUITexture>("Camera_derecha").color.a);
        Play("wait 0.98", "release");
        Near(Vector3.forward, Find("CameraTarget").transform.rotation * Vector3.forward);
    }

    [Fact]
    public void CameraModeButtonCyclesTheViewsAndTheFollowCameraKeepsBehindTheTruck()
    {
        // Each click at (50, 50) steps the camera mode: the first shows CameraYukari, the second
        // the follow camera at height 11.5 and distance 7.8.
        Play("scene level_1", "click 50 50");
        Assert.True(Find("CameraYukari").activeSelf);
        Assert.False(Find("Main Camera").activeSelf);
        Play("click 50 50");
        SmoothFollow follow = Get<SmoothFollow>("Main Camera");
        Assert.True(Find("Main Camera").activeSelf && SmoothFollow.takip);
        Assert.Equal((11.5f, 7.8f), (follow.height, follow.distance));
        // Yawed 90 degrees the truck faces +x, so once it has settled the camera is expected 7.8
        // behind it along -x and 11.5 up, looking at it.
        Play("yaw Camion 90", "speed 1", "wait 1", "speed 0", "wait 4");
        Transform truck = Find("Camion").transform, camera = follow.transform;
        Near(truck.position + new Vector3(-7.8f, 11.5f, 0), camera.position);
        Vector3 toTruck = truck.position - camera.position;
        Near(toTruck / toTruck.magnitude, camera.rotation * Vector3.forward);
        // With the trailer hooked the distance doubles: 2 x 7.8 = 15.6.
        Play("trigger EngancheCamion EngancheAcoplado", "wait 5");
        Near(truck.position + new Vector3(-15.6f, 11.5f, 0), camera.position);
        // With baglimi set, the next click gives the close view at height 3.2 and distance 12,
        // turns takip off and leaves the camera where it is.
        SmoothFollow.baglimi = true;
        Play("click 50 50");
        Assert.Equal((3.2f, 12f), (follow.height, follow.distance));
        Assert.False(SmoothFollow.takip);
        Vector3 stays = camera.position;
        Play("wait 1");
        // Assert.Equal uses Vector3.Equals, which is the stub's == and so allows a difference
        // under 1e-5.
        Assert.Equal(stays, camera.position);
        // Two more clicks come round to the following view again.
        Play("click 50 50", "click 50 50");
        Assert.True(SmoothFollow.takip);
    }

    [Fact]
    public void BarrierGoesUpAndDownUntilTheGameEnds()
    {
        Play("scene level_1");
        // BarrierUp and BarrierDown swap after each wait of a little over 5 seconds; after 60 more
        // seconds, over 70 in all and past the level's 60-second timer, nothing plays.
        Animation tube = Get<Animation>("BarrierTube");
        Assert.Equal("BarrierUp", tube.playing);
        Play("wait 5.02");
        Assert.Equal("BarrierDown", tube.playing);
        Play("wait 5.02");
        Assert.Equal("BarrierUp", tube.playing);
        Play("wait 60");
        Assert.False(tube.isPlaying);
    }

    [Fact]
    public void MenuButtonsLoadTheirMenusOnATouchOrAClickOnThem()
    {
        // A click at (10, 10) loads nothing on either platform, while taps on IkinciMenu and
        // AnaMenuyaDon switch between the two menus.
        Play("scene main_menu", "click 10 10");
        Assert.Equal("main_menu", Application.loadedLevelName);
        Play("tap IkinciMenu");
        Assert.Equal("main_menu2", Application.loadedLevelName);
        Play("platform WindowsEditor", "click 10 10");
        Assert.Equal("main_menu2", Application.loadedLevelName);
        Play("tap AnaMenuyaDon");
        Assert.Equal("main_menu", Application.loadedLevelName);
        Play("tap IkinciMenu");
        Assert.Equal("main_menu2", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuDrawsItsButtonsSizedToTheScreen()
    {
        Play("screen 1920 1080", "scene anasayfa");
        // Each drawn entry is expected to hold its label between the first pair of double quotes,
        // with the labels in drawing order.
        Assert.Equal(new[] { "PLAY", "LANGUAGE", "MORE", "EXIT" }, GUI.drawn.ConvertAll(d => d.Split('"')[1]));
        // At 1920 by 1080 every button is expected to be 568.42 wide and 135 high, with a font
        // size of 25.
        Assert.All(GUI.drawn, d => Assert.Contains("width:568.42, height:135", d));
        Assert.Equal(25, GUI.skin.button.fontSize);
    }

    [Fact]
    public void ScreenWidthPicksTheLayout()
    {
        Play("scene main_menu");
        Assert.True(Find("Buyuk").activeSelf);
        Assert.False(Find("Kucuk").activeSelf);
        // The screen is set before the scene loads again, and with the 700-wide screen the small
        // layout Kucuk is shown in place of Buyuk.
        Play("screen 700 400", "scene main_menu");
        Assert.False(Find("Buyuk").activeSelf);
        Assert.True(Find("Kucuk").activeSelf);
    }

    [Fact]
    public void AxesMoveTheCharacterAndJumpJumps()
    {
        // With the player yawed 90 degrees, Vertical 0.5 is expected to give a move of 0.25 along
        // +x.
        Play("scene main_menu2", "yaw Player 90", "axis Vertical 0.5", "wait 0.02");
        CharacterMotor motor = Get<CharacterMotor>("Player");
        Near(new Vector3(0.25f, 0, 0), motor.inputMoveDirection);
        // Setting Vertical to 0 makes the stub's GetAxis fall back to the arrow keys, so
        // Horizontal and Vertical are both 1 and the move is (1, 0, 1) normalised to 0.7071 each
        // way; Space is the stub's Jump button.
        Play("axis Vertical 0", "yaw Player 0", "key RightArrow", "key UpArrow", "key Space");
        Near(new Vector3(0.7071f, 0, 0.7071f), motor.inputMoveDirection);
        Assert.True(motor.inputJump);
        // release is expected to clear both the move and the jump.
        Play("release");
        Assert.Equal(Vector3.zero, motor.inputMoveDirection);
        Assert.False(motor.inputJump);
    }
}
