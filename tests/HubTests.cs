/*
 * Runs the example as its own process through Game, types commands into it and checks the "show"
 * blocks and other lines it prints from the hub scene. The tests cover the title holding time, the
 * ranking boards filled from seeded PlayerPrefs, the camera handover on N, quitting on Escape and
 * the first-place log. Every Game gets its own temporary folder and PlayerPrefs.txt, so no test
 * sees times saved by another.
 */
using System.Linq;
using Xunit;

public class HubTests
{
    [Fact]
    public void TitleHoldsTimeUntilReturnThenGuideShows()
    {
        var shows = new Game().Shows("show", "key Return", "show");
        Assert.StartsWith("main timeScale 0\n", shows[0]);
        Assert.Contains("\nTextTitle (0, 0, 0) Text \"\" on", shows[0]);
        Assert.StartsWith("main timeScale 1\n", shows[1]);
        Assert.Contains("\nTextTitle (0, 0, 0) Text \"\" off", shows[1]);
        Assert.Contains("\nTextsousa (0, 0, 0) Text \"\" on", shows[1]);
    }

    [Fact]
    public void RankingBoardShowsStageTimesAndNPutsNewPlayerAtPad()
    {
        // The seeded FIRST_s=1 appears on the stage-1 board as "00:01" and FIRST_t=4 on the
        // stage-4 board as "00:04".
        var shows = new Game("FIRST_s=1\nFIRST_t=4").Shows("key Return", "hit score1", "show", "key N", "show", "hit score4", "show", "key N", "hit stage3", "show");
        Assert.StartsWith("main timeScale 0\n", shows[0]);
        Assert.Contains("\nresult (0, 0, 0)\n", shows[0]);
        Assert.Contains("\nResultText (0, 0, 0) Text \"Stage1 Ranking\" on", shows[0]);
        Assert.Contains("\nfirsts (0, 0, 0) Text \"00:01\" on", shows[0]);
        Assert.StartsWith("main timeScale 1\n", shows[1]);
        Assert.DoesNotContain("\nresult ", shows[1]);
        Assert.DoesNotContain("\nmainplayer ", shows[1]);
        Assert.Contains("\nPlayers(Clone) (-35, 2, 30)", shows[1]);
        Assert.Contains("\nResultText (0, 0, 0) Text \"Stage4 Ranking\" on", shows[2]);
        Assert.Contains("\nfirsts (0, 0, 0) Text \"00:04\" on", shows[2]);
        Assert.Contains("\nstage3try (0, 0, 0)\n", shows[3]);
    }

    [Fact]
    public void RankingShowsTimesAsMinutesAndSeconds()
    {
        // Seconds print as minutes and seconds: 65 gives 01:05 and 605 gives 10:05. FIFTH_s is not
        // seeded, so it prints 00:00.
        var shows = new Game("FIRST_s=65\nSECOND_s=75\nTHIRD_s=605\nFOURTH_s=615").Shows("key Return", "hit score1", "show");
        Assert.Contains("\nfirsts (0, 0, 0) Text \"01:05\" on", shows[0]);
        Assert.Contains("\nseconds (0, 0, 0) Text \"01:15\" on", shows[0]);
        Assert.Contains("\nthirds (0, 0, 0) Text \"10:05\" on", shows[0]);
        Assert.Contains("\nfourths (0, 0, 0) Text \"10:15\" on", shows[0]);
        Assert.Contains("\nfifths (0, 0, 0) Text \"00:00\" on", shows[0]);
    }

    [Fact]
    public void CameraIsOnOnlyWhileNHandsOverToNewPlayer()
    {
        // "wait 0.1" is six frames, and the camera is already off again after them.
        var shows = new Game().Shows("key Return", "show", "hit score1", "key N", "show", "wait 0.1", "show");
        Assert.Contains("\nca1 (0, 0, 0) Camera off", shows[0]);
        Assert.Contains("\nca1 (0, 0, 0) Camera on", shows[1]);
        Assert.Contains("\nca1 (0, 0, 0) Camera off", shows[2]);
    }

    [Fact]
    public void EscapeQuits()
    {
        // The Escape frame sets Engine.Quit, so the loop ends, the final "show" is never read and
        // "quit" is the last output.
        var output = new Game().Play("key Return", "key Escape", "show");
        Assert.EndsWith("quit\n", output);
    }

    [Fact]
    public void LAndULogFirstPlaceOfEachStage()
    {
        var output = new Game("FIRST_s=1\nFIRST_w=2\nFIRST_i=3\nFIRST_t=4").Play("key Return", "key L", "key U");
        // L and U each print the first places as "1 2 3 4", so the line appears twice.
        Assert.Equal(2, output.Split('\n').Count(l => l == "1 2 3 4"));
    }
}
