/*
 * Enters each of the four stages from the hub with Game.Enter and checks what the example prints.
 * The tests cover loading from a pad, saving a clear time and returning, pausing with X, switches
 * removing only their own objects, warps and falls placing a new player, checkpoints and moving
 * platforms, walls that flash with a cue sound, and each stage's five best saved times.
 */
using System.Linq;
using Xunit;

public class StageTests
{
    [Fact]
    public void PadPromptStopsTimeAndReturnLoadsItsStage()
    {
        // The second Return comes with no pad touched, so it loads nothing and no prompt appears
        // until stage2 is hit.
        var shows = new Game().Shows("key Return", "key Return", "show", "hit stage2", "show", "key Return", "show");
        Assert.StartsWith("main timeScale 1\n", shows[0]);
        Assert.DoesNotContain("\nstage2try ", shows[0]);
        Assert.StartsWith("main timeScale 0\n", shows[1]);
        Assert.Contains("\nstage2try (0, 0, 0)\n", shows[1]);
        Assert.StartsWith("wa-pu ", shows[2]);
    }

    [Fact]
    public void ClearSavesTimeAndReturnsToHubPastTitle()
    {
        var game = new Game();
        // Enter(1) loads the switch scene. After 3.5 seconds, or 210 frames, the timer reads
        // 00:03, and that whole second count is what the clear saves as FIRST_s=3.
        var shows = game.Shows(Game.Enter(1), "wait 3.5", "show", "hit Emerald", "show", "wait 3.5", "show");
        Assert.Contains("\nText (0, 0, 0) Text \"00:03\" on", shows[0]);
        Assert.Contains("\nTextSC (0, 0, 0) Text \"\" on", shows[1]);
        Assert.Contains("FIRST_s=3", game.Prefs);
        Assert.StartsWith("main timeScale 1\n", shows[2]);
        Assert.DoesNotContain("\ntitle ", shows[2]);
        Assert.Contains("\nTextTitle (0, 0, 0) Text \"\" off", shows[2]);
    }

    [Fact]
    public void XPausesTimeAndTimerThenResumes()
    {
        // X is pressed after 2.5 seconds, when the timer reads 00:02. The 2 paused seconds add no
        // time, and 1 more second after resuming brings the played time to 3.5 s, shown as 00:03.
        var shows = new Game().Shows(Game.Enter(1), "wait 2.5", "key X", "show", "wait 2", "show", "key X", "wait 1", "show");
        Assert.StartsWith("switch timeScale 0\n", shows[0]);
        Assert.Contains("\nTextX (0, 0, 0) Text \"\" on", shows[0]);
        Assert.Contains("\nimagex (0, 0, 0)\n", shows[0]);
        Assert.Contains("\nText (0, 0, 0) Text \"00:02\" on", shows[1]);
        Assert.StartsWith("switch timeScale 1\n", shows[2]);
        Assert.Contains("\nTextX (0, 0, 0) Text \"\" off", shows[2]);
        Assert.DoesNotContain("\nimagex ", shows[2]);
        Assert.Contains("\nText (0, 0, 0) Text \"00:03\" on", shows[2]);
    }

    [Fact]
    public void SwitchRemovesOnlyItsOwnObjects()
    {
        var output = new Game().Play(Game.Enter(1), "hit switch1", "show");
        Assert.Contains("\nsound sound1\n", output);
        Assert.DoesNotContain("\nswitch1 ", output);
        Assert.DoesNotContain("\nswitch11 ", output);
        foreach (var name in new[] { "switch2", "switch22", "switch3", "switch33" })
            Assert.Contains("\n" + name + " (0, 0, 0)\n", output);
    }

    [Fact]
    public void WarpAndFallPutNewPlayer()
    {
        // Moving to y -20 counts as a fall, and the new player appears at a fixed point.
        var shows = new Game().Shows(Game.Enter(2), "show", "hit wa-pu3", "show", "move 0 -20 0", "show");
        Assert.EndsWith("\nsound PickupSound3", shows[0]);
        Assert.Contains("\nplayer(Clone) (70, 2, -140)\n", shows[1]);
        Assert.EndsWith("\nsound FallSound", shows[1]);
        Assert.Contains("\nplayer(Clone) (100, 2, 140)\n", shows[2]);
        // Exactly one line starts with "player", so the earlier player object is gone from the
        // scene.
        Assert.Single(shows[2].Split('\n'), l => l.StartsWith("player"));
    }

    [Fact]
    public void FallReturnsToLastCheckpointAndPlatformsTurn()
    {
        // The 2.5 seconds are 150 frames. The falls check where the player returns before and
        // after check1 is touched, and check1 disappears once it is touched.
        var shows = new Game().Shows(Game.Enter(3), "wait 2.5", "show", "move 0 -20 0", "show", "hit check1", "move 0 -20 0", "show");
        Assert.Contains("\nplatform1 (-5, 0, 0)\n", shows[0]);
        Assert.Contains("\nplatform2 (0, 27, 0)\n", shows[0]);
        Assert.EndsWith("\nsound FirstSound", shows[0]);
        Assert.Contains("\nplayer(Clone) (-8, 2, -8)\n", shows[1]);
        Assert.EndsWith("\nsound SecondSound", shows[1]);
        Assert.DoesNotContain("\ncheck1 ", shows[2]);
        Assert.Contains("\nplayer(Clone) (118, 2, 118)\n", shows[2]);
    }

    [Fact]
    public void WallsShowForOneSecondAndCuePlaysTwiceEveryFiveSeconds()
    {
        // The walls are off at the start, on after 5.5 seconds and off again one second later.
        // Each show block holds exactly one cue line.
        var shows = new Game().Shows(Game.Enter(4), "show", "wait 5.5", "show", "wait 1", "show");
        Assert.Contains("\nwalls (0, 0, 0) MeshRenderer off", shows[0]);
        Assert.Single(shows[0].Split('\n'), l => l == "sound cue");
        Assert.Contains("\nwalls (0, 0, 0) MeshRenderer on", shows[1]);
        Assert.Single(shows[1].Split('\n'), l => l == "sound cue");
        Assert.Contains("\nwalls (0, 0, 0) MeshRenderer off", shows[2]);
    }

    [Fact]
    public void ClearTimesKeepEachStagesTopFiveInOrder()
    {
        var game = new Game("FIRST_s=2\nSECOND_s=4");
        // A clear at 1.5 seconds is saved as 1, which moves the seeded 2 and 4 down. A clear at
        // 5.5 seconds saves 5 after 4, and the empty fifth place reads 0. The stage-2 clear is
        // kept apart under the _w keys.
        game.Play(Game.Enter(1), "wait 1.5", "hit Emerald", "wait 3.5",
            "hit stage1", "key Return", "wait 5.5", "hit Emerald", "wait 3.5",
            "hit stage2", "key Return", "wait 1.5", "hit Emerald");
        Assert.Equal(new[] { "FIRST_s=1", "SECOND_s=2", "THIRD_s=4", "FOURTH_s=5", "FIFTH_s=0" }, game.Prefs.Where(l => l.Contains("_s=")));
        Assert.Contains("FIRST_w=1", game.Prefs);
    }
}
