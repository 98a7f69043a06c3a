/*
 * Runs the program's entry point in-process with chosen arguments, captures the console text, and
 * matches the printed lines. Static state such as PlayerPrefs carries over between runs in one
 * process, while each run starts a fresh level list.
 */
using System;
using System.IO;
using Xunit;

public class GameTests {
    static string Run (params string[] args) {
        var output = new StringWriter ();
        Console.SetOut (output);
        // The assembly holding GamePlayScript has the top-level program as its entry point, and
        // the argument array travels as its single parameter.
        typeof (GamePlayScript).Assembly.EntryPoint.Invoke (null, new object[] { args });
        return output.ToString ();
    }

    [Fact]
    public void CarChoiceCountsFromOne () {
        Assert.Contains ("car 1 active 1 NewCharacter 0", Run ("1", "GameOverScript"));
        Assert.Contains ("car 2 active 2 NewCharacter 1", Run ("2", "GameOverScript"));
    }

    [Fact]
    public void HurdleEndsTheGame () => Assert.Matches ("GameoverHurdle\nhurdle:.* True", Run ("2", "GameOverScript", "hurdle"));

    [Fact]
    public void FinishCompletesAndHurdlesNoLongerEndTheGame () =>
        Assert.Matches ("Game Complete\nfinish:.* False tag Untagged\nhurdle:.* False", Run ("2", "GameOverScript", "finish", "hurdle"));

    [Fact]
    public void CrashEndsTheGameOnce () =>
        Assert.Matches ("GameoverUntagged : Untagged\ncrash:.* True.*\nhurdle:", Run ("2", "GameOverScript1", "crash", "hurdle"));

    /// <summary>
    /// One nitro stretch is one simulated second, so reaching speed 10 means the car gained 10 per
    /// second on average.
    /// </summary>
    [Fact]
    public void NitroBoostsThenRefills () =>
        Assert.Matches ("nitro: speed 10 fill 0.5 fov 65 .*\ncoast: speed 10 fill 1 fov 60 ", Run ("2", "GameOverScript", "nitro", "coast"));

    /// <summary>
    /// Six stretches are six simulated seconds. The speed stays at 50 and the fill bar at 0.
    /// </summary>
    [Fact]
    public void NitroStopsPushingAtMaxVelocity () =>
        Assert.Contains ("speed 50 fill 0 fov 80", Run ("2", "GameOverScript", "nitro", "nitro", "nitro", "nitro", "nitro", "nitro"));
}
