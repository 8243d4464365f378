using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this writer holds only one test's output.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    public ScriptTests()
    {
        // The scene list is static, so without clearing it, objects left from earlier tests would
        // still be found by name or tag.
        SceneManager.LoadScene("Test");
        Console.SetOut(log);
    }

    /// <summary>
    /// Unlike the host's Add, this one registers nothing: each test sends the Start, Update and
    /// event messages it needs itself.
    /// </summary>
    static T Add<T>(string name, string tag = "Untagged") where T : Component, new() =>
        new GameObject(name) { tag = tag }.AddComponent<T>();

    /// <summary>
    /// Builds a marker that starts hidden, so a test can check that a trigger turns it on.
    /// </summary>
    static MeshRenderer Hidden(string name)
    {
        var renderer = Add<MeshRenderer>(name);
        renderer.enabled = false;
        return renderer;
    }

    static void Frames(int count, float deltaTime, Component script)
    {
        Time.deltaTime = deltaTime;
        for (int i = 0; i < count; i++) script.gameObject.SendMessage("Update");
    }

    /// <summary>
    /// Counts whole lines that equal the text exactly. Splitting on NewLine leaves an empty last
    /// entry after the final line break.
    /// </summary>
    int Count(string line) => log.ToString().Split(Environment.NewLine).Count(l => l == line);

    [Fact]
    public void RotateSwingsAlongXAroundItsStart()
    {
        var rotate = Add<Rotate>("Obstacle");
        rotate.transform.position = new Vector3(3, 2, 5);
        rotate.gameObject.SendMessage("Start");
        Frames(10, 0.1f, rotate);
        // Ten frames of 0.1 s make 1 s in all, so x should be 3 + sin(1·freq)·ampl, to four
        // decimals. The y and z values must stay at their start.
        Assert.Equal(3 + MathF.Sin(1f * rotate.freq) * rotate.ampl, rotate.transform.position.x, 4);
        Assert.Equal(2, rotate.transform.position.y);
        Assert.Equal(5, rotate.transform.position.z);
    }

    [Fact]
    public void RotateCameraCirclesItsTarget()
    {
        var camera = Add<RotateCamera>("Camera");
        camera.target = new GameObject("Car").transform;
        camera.speed = 1;
        camera.transform.position = new Vector3(0, 0, -10);
        // A hundred frames of 0.02 s at speed 1 make 2 s. The camera must stay 10 from the target
        // at the origin and face it: forward equals −position/10, the unit vector toward the
        // origin.
        Frames(100, 0.02f, camera);
        var position = camera.transform.position;
        Assert.True((camera.transform.forward - (position * -0.1f)).magnitude < 0.01f);
        Assert.True(position.x > 1.9f);
        Assert.Equal(10, position.magnitude, 2);
    }

    [Fact]
    public void ShowMessageSetsTheReverseHint()
    {
        var show = Add<ShowMessage>("Hint");
        show.message = show.gameObject.AddComponent<Text>();
        show.gameObject.SendMessage("Start");
        Assert.Equal("Please Go Reverse", show.message.text);
    }

    [Fact]
    public void TimerCountsDownAndFailsUnderOneSecond()
    {
        var text = Add<Text>("TimerText");
        var timer = Add<Timer>("Timer");
        // Traced: two 0.5 s frames take 2 down to 1, which shows "1" with nothing failed. A third
        // frame gives 0.5, which shows "0", turns on the fail object and hides all eight controls.
        timer.value = 2;
        timer.failed = new GameObject("Failed");
        // Starts inactive, so the first check proves the timer leaves it off above one second.
        timer.failed.SetActive(false);
        var c = Enumerable.Range(0, 8).Select(i => new GameObject("Control" + i)).ToArray();
        (timer.Gas, timer.Brake, timer.NvRight, timer.NvLeft, timer.SpeedMeter, timer.PauseB, timer.SwitchCamera, timer.Gear) =
            (c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7]);
        timer.gameObject.SendMessage("Start");

        Frames(2, 0.5f, timer);
        Assert.Equal("1", text.text);
        Assert.False(timer.failed.activeSelf);
        Assert.All(c, control => Assert.True(control.activeSelf));

        Frames(1, 0.5f, timer);
        Assert.Equal("0", text.text);
        Assert.True(timer.failed.activeSelf);
        Assert.All(c, control => Assert.False(control.activeSelf));
    }

    [Fact]
    public void CrashesSpendChancesAndFailAtZero()
    {
        var player = Add<Rigidbody>("Car", "Player").gameObject;
        player.AddComponent<TimerCrashes>();
        var value = Add<Text>("Chances", "Value");
        string[] tags = { "Gas", "Brake", "NvL", "NvR", "KMH", "Pause", "SwitchCamera", "GearBox", "Steer" };
        var controls = tags.Select(t => new GameObject(t) { tag = t }).ToArray();
        var failed = new GameObject("FailedCanvas") { tag = "Failed" };
        var ads = Add<adsJD>("AddManager");
        var level = Add<LevelController>("LevelController");
        level.chances = 2;
        player.SendMessage("Start");
        level.gameObject.SendMessage("Start");

        // With two chances, a terrain hit and then a wall hit leave "1", so only the wall costs a
        // chance.
        player.SendMessage("OnCollisionEnter", new Collision(new GameObject("Ground") { tag = "terrain" }));
        var wall = new Collision(new GameObject("Wall"));
        player.SendMessage("OnCollisionEnter", wall);
        Assert.Equal("1", value.text);
        Assert.False(failed.activeSelf);

        // The second wall hit brings chances to 0. The test expects the fail canvas, a kinematic
        // body, every control hidden and the interstitial shown.
        player.SendMessage("OnCollisionEnter", wall);
        Assert.Equal("0", value.text);
        Assert.True(failed.activeSelf);
        Assert.True(player.GetComponent<Rigidbody>().isKinematic);
        Assert.All(controls, c => Assert.False(c.activeSelf));
        Assert.True(ads.interstitialShown);

        // A third hit still lowers the shown count to "-1", yet "Failed" stays printed once.
        player.SendMessage("OnCollisionEnter", wall);
        Assert.Equal("-1", value.text);
        Assert.Equal(1, Count("Failed"));
    }

    [Fact]
    public void TrigerRevealsTheSpotAndClearsOnTheSecondEntry()
    {
        var spot = Hidden("ParkSpot");
        var arrow = Hidden("Arrow2");
        var trigger = Add<Triger>("Spot").gameObject;
        // The collider argument is null; the asserts show the trigger reacts anyway.
        trigger.SendMessage("OnTriggerEnter", null);
        Assert.True(spot.enabled && arrow.enabled);
        Assert.Equal(0, Count("LevelCleared"));
        trigger.SendMessage("OnTriggerEnter", null);
        Assert.Equal(1, Count("LevelCleared"));
    }

    [Fact]
    public void TriggerLevel1LogsEachEntry()
    {
        var trigger = Add<TriggerLevel1>("Finish").gameObject;
        trigger.SendMessage("OnTriggerEnter", null);
        trigger.SendMessage("OnTriggerEnter", null);
        // The exact log: each entry prints its running count and then "Level Cleared". The empty
        // last item comes from the trailing line break.
        Assert.Equal(new[] { "1", "Level Cleared", "2", "Level Cleared", "" }, log.ToString().Split(Environment.NewLine));
    }

    [Fact]
    public void TriggerLevel3ClearsOnceWhileStaying()
    {
        var trigger = Add<TriggerLevel3>("Finish").gameObject;
        // Three stays in a row must clear the level only once.
        for (int i = 0; i < 3; i++) trigger.SendMessage("OnTriggerStay", null);
        Assert.Equal(1, Count("Level 3 Clear"));
    }

    [Fact]
    public void TriggerLevel4RevealsThenClearsOnce()
    {
        var arrow = Hidden("Arrow1(2)");
        var spot = Hidden("ParkSpt1");
        var trigger = Add<TriggerLevel4>("Finish").gameObject;
        trigger.SendMessage("OnTriggerEnter", null);
        Assert.True(arrow.enabled && spot.enabled);
        Assert.Equal(0, Count("Level Cleared"));
        trigger.SendMessage("OnTriggerEnter", null);
        // Hiding the arrow after the second entry and then entering again shows that later entries
        // neither show the marker again nor log a second clear.
        arrow.enabled = false;
        trigger.SendMessage("OnTriggerEnter", null);
        Assert.False(arrow.enabled);
        Assert.Equal(1, Count("Level Cleared"));
    }
}
