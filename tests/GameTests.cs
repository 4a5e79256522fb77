/*
 * Drives the game through Game.Command, as the console host does, and checks objects by name in
 * the stub scene. xUnit makes a new instance per test, so the constructor gives each test a fresh
 * menu scene, but static state such as Time.time, PlayerPrefs, Application.hasQuit and held keys
 * carries over, so every test releases the keys it presses.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that no two tests share the engine's state at once.
public class GameTests
{
    public GameTests() => Game.Load();

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
            Game.Command(command);
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static Vector3 At(string name) => Find(name).transform.position;

    static string Shown() => Find("PlayerName").GetComponent<Image>().sprite.name;

    static GameObject Spawned() => Find("Camera").GetComponent<SpawnFollow>().gbPlayer;

    [Fact]
    public void AnimatedSelect()
    {
        // Player5 starts at z 10 and is expected at 0 after 100 frames, about 1.67 s; both buttons
        // are expected hidden right after the click.
        Play("click Menu RotateLeft");
        Assert.False(Find("BtnLeft").activeSelf || Find("BtnRight").activeSelf);
        Play("frames 100");
        Assert.Equal(0, At("Player5").z, 0.01f);
        Assert.Equal("Name5", Shown());
        Assert.True(Find("BtnLeft").activeSelf && Find("BtnRight").activeSelf);
        // The selection is expected to stop at Player7, the last of eight, with the left button
        // hidden; seven right steps then take it from 7 down to 0.
        for (int i = 0; i < 3; i++)
            Play("click Menu RotateLeft", "frames 100");
        Assert.False(Find("BtnLeft").activeSelf);
        Assert.Equal(0, At("Player7").z, 0.01f);
        for (int i = 0; i < 7; i++)
            Play("click Menu RotateRight", "frames 100");
        Assert.False(Find("BtnRight").activeSelf);
    }

    [Fact]
    public void InstantSelect()
    {
        // The quick menu puts Player3 at z 0 with no frames; of the next four clicks, three reach
        // Player0 and the fourth is expected to leave it there.
        Play("click MenuQuick RotateRight");
        Assert.Equal(0, At("Player3").z);
        Assert.Equal("Name3", Shown());
        for (int i = 0; i < 4; i++)
            Play("click MenuQuick RotateRight");
        Assert.Equal(0, At("Player0").z);
        Assert.Equal("Name0", Shown());
    }

    [Fact]
    public void StartGame()
    {
        Play("click Menu RotateLeft", "frames 100", "click Menu StartGame", "frames 1");
        Assert.Equal(5, PlayerPrefs.GetInt("PlayerSelected"));
        // With the spawn point at (0, 0, 10), the clone is expected there and, one frame later,
        // the camera at (0, 3, 2).
        Assert.Equal(At("SpawnPoint"), At("Player5(Clone)"));
        Assert.Equal(At("Player5(Clone)") + new Vector3(0, 3, -8), At("Camera"));
    }

    [Fact]
    public void Steering()
    {
        Play("load 1", "press RightArrow", "frames 120");
        var run = Spawned().GetComponent<Run>();
        // The expected angles imply 50 degrees a second: 100 after two seconds held right, back to
        // 50 after one second held left.
        Assert.Equal(100, run.transform.eulerAngles.y, 0.1f);
        Assert.Equal(-run.iTiltAngle, run.fTilt, 0.6f);
        Play("release RightArrow", "frames 60");
        Assert.InRange(run.fTilt, -12, -10);
        Play("press UpArrow", "frames 30", "release UpArrow");
        var velocity = run.GetComponent<Rigidbody>().velocity;
        // Equal ratios mean the velocity points along the player's forward direction.
        Assert.Equal(velocity.x / run.transform.forward.x, velocity.z / run.transform.forward.z, 0.1f);
        Play("press LeftArrow", "frames 60", "release LeftArrow");
        Assert.Equal(50, run.transform.eulerAngles.y, 0.1f);
        Assert.True(run.fTilt > 0);
    }

    [Fact]
    public void Push()
    {
        // Releasing and pressing RightArrow again before the last frame makes GetKeyDown true once
        // more, since each frame's end clears the down set; a z of 358 is a roll of -2 degrees, as
        // eulerAngles stay in 0 to 360.
        Play("load 2", "press UpArrow", "press RightArrow", "frames 9", "release RightArrow", "press RightArrow", "frames 1", "release UpArrow", "release RightArrow");
        Assert.Equal(358, Find("Glider").transform.eulerAngles.z, 0.01f);
        Assert.Equal(new Vector3(0, 0, 10 / 60f), Find("Glider").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void AnimationKeys()
    {
        Play("load 1");
        foreach (var key in "1 2 0".Split())
        {
            Play("press " + key, "frames 1", "release " + key);
            Assert.Equal(int.Parse(key), Spawned().GetComponent<Animator>().parameters["move"]);
        }
    }

    [Fact]
    public void Clock()
    {
        Play("load 1", "frames 130");
        // 130 frames are about 2.17 s, expected to show as the whole number 2.
        Assert.Equal("2", Find("Clock").GetComponent<Text>().text);
    }

    [Fact]
    public void LapTimer()
    {
        Play("load 1");
        string touch = $"touch {Spawned().name} ";
        var lapTime = Find("LapTime").GetComponent<Text>();
        Play(touch + "FallZone", "frames 70");
        Assert.Equal("0", lapTime.text);
        Play(touch + "CheckPoint1", "frames 130", touch + "CheckPoint2", touch + "CheckPoint1", "frames 70");
        Assert.Equal("2", lapTime.text);
    }

    [Fact]
    public void Reborn()
    {
        Play("load 1");
        Play($"touch {Spawned().name} FallZone", "touch CheckPoint1 FallZone");
        // CheckPoint1 sits at the origin and RebornPoint at (0, 2, 0), so the second check shows a
        // checkpoint touching the fall zone is not moved.
        Assert.Equal(At("RebornPoint"), Spawned().transform.position);
        Assert.NotEqual(At("RebornPoint"), At("CheckPoint1"));
    }

    [Fact]
    public void Follow()
    {
        Play("load 2");
        Find("Glider").transform.position = new Vector3(1, 2, 3);
        Play("frames 1");
        // (1, 2, 3) plus the offset (0, 3, -8) gives (1, 5, -5).
        Assert.Equal(new Vector3(1, 5, -5), At("Camera"));
    }

    [Fact]
    public void SpawnAndBackHome()
    {
        // Two right clicks from Player4 pick Player2; the test loads scene 2 itself and expects
        // that choice to spawn there.
        Play("click MenuQuick RotateRight", "click MenuQuick RotateRight", "click MenuQuick StartGame", "load 2");
        Assert.Equal(At("SpawnPoint"), At("Player2(Clone)"));
        Play("click GameManager BackHome");
        Assert.NotNull(Find("Menu"));
    }

    [Fact]
    public void CameraActions()
    {
        // Logo is inactive yet found, since the stub Find ignores activeSelf.
        Assert.False(Find("Logo").activeSelf);
        Play("click Camera EnableLog", "click Camera ExitGame");
        Assert.True(Find("Logo").activeSelf);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void Landing()
    {
        Play("click Landing OnLand");
        // Clock is built by the Race scene, so this expects OnLand to load it.
        Assert.NotNull(Find("Clock"));
    }
}
