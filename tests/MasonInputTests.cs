/*
 * Checks MasonInput's static readers against player 0 and the ORK state that SceneTest renews for
 * each test, stepping the player loop where a reading depends on the frame or on elapsed time. The
 * constructor adds a MasonInput object and runs one frame, so its Start has run and the frame
 * count is 1 before each test begins.
 */
using ORKFramework;
using Rewired;
using UnityEngine;
using Xunit;

public class MasonInputTests : SceneTest
{
    public MasonInputTests()
    {
        new GameObject("MasonInput").AddComponent<MasonInput>();
        PlayerLoop.Run(1);
    }

    [Fact]
    public void ButtonsAndAxesReadPlayerZero()
    {
        player.SetButton("Jump", true);
        player.SetAxis("HorizontalAxis", 0.5f);
        // SetButton stamps the following frame, so the down and the up are each seen only after
        // one more frame is run, and the frame after that no longer reports the down.
        PlayerLoop.Run(1);
        Assert.True(MasonInput.GetButton("Jump"));
        Assert.True(MasonInput.GetButtonDown("Jump"));
        Assert.False(MasonInput.GetButtonUp("Jump"));
        Assert.Equal(0.5f, MasonInput.GetAxis("HorizontalAxis"));

        PlayerLoop.Run(1);
        Assert.False(MasonInput.GetButtonDown("Jump"));

        player.SetButton("Jump", false);
        PlayerLoop.Run(1);
        Assert.False(MasonInput.GetButton("Jump"));
        Assert.True(MasonInput.GetButtonUp("Jump"));
    }

    [Theory]
    [InlineData(0.2f, 0)]
    [InlineData(-0.2f, 0)]
    [InlineData(0.3f, 1)]
    [InlineData(-0.3f, -1)]
    public void AxisIntHasADeadZoneOfPointTwo(float reading, int expected)
    {
        player.SetAxis("HorizontalAxis", reading);
        Assert.Equal(expected, MasonInput.GetAxisInt("HorizontalAxis"));
    }

    [Fact]
    public void RunCountsAFullStickPushOnlyWhileTheSwitchIsOn()
    {
        // A push of 1 on either axis counts as Run only while the ORK switch variable is true; a
        // push of 0.9 does not.
        player.SetAxis("HorizontalAxis", 1);
        Assert.False(MasonInput.GetButton("Run"));

        ORK.Game.Variables.Set("ORK_JoystickRunSwitchBool", true);
        Assert.True(MasonInput.GetButton("Run"));

        player.SetAxis("HorizontalAxis", 0.9f);
        Assert.False(MasonInput.GetButton("Run"));

        player.SetAxis("VerticalAxis", -1);
        Assert.True(MasonInput.GetButton("Run"));
    }

    [Fact]
    public void BattleCursorStepsAtMostEveryQuarterSecond()
    {
        // These static timers are not renewed by SceneTest, so the test resets them itself.
        MasonInput.cursorTimeSinceLastTrue_Left = MasonInput.cursorTimeSinceLastTrue_Right = -1;
        player.SetAxis("HorizontalAxis", -1);
        Assert.False(MasonInput.GetButton("Left"));

        ORK.Battle.InBattle = true;
        Assert.True(MasonInput.GetButton("Left"));
        Assert.False(MasonInput.GetButton("Left"));
        Assert.False(MasonInput.GetButton("Right"));

        player.SetButton("Left", true);
        Assert.True(MasonInput.GetButton("Left"));
        player.SetButton("Left", false);

        // At 0.02 s a frame, 12 frames are 0.24 s, which is under a quarter second, and the 13th
        // frame reaches 0.26 s.
        PlayerLoop.Run(12);
        Assert.False(MasonInput.GetButton("Left"));
        PlayerLoop.Run(1);
        Assert.True(MasonInput.GetButton("Left"));

        player.SetAxis("HorizontalAxis", 1);
        Assert.True(MasonInput.GetButton("Right"));
    }

    [Fact]
    public void WithoutPlayerZeroButtonsLogAndReadFalse()
    {
        // An empty player set makes GetPlayer(0) return null.
        ReInput.players = new PlayerHelper();

        Assert.Equal("GetButton: rewired player is null", Printed(() => Assert.False(MasonInput.GetButton("Jump"))).Trim());
        Assert.Equal("GetButtonDown: rewired player is null", Printed(() => Assert.False(MasonInput.GetButtonDown("Jump"))).Trim());
        Assert.Equal("GetButtonUp: rewired player is null", Printed(() => Assert.False(MasonInput.GetButtonUp("Jump"))).Trim());
    }
}
