using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's demo city scene through the engine stand-in's frames.
/// </summary>
public class GameManagerTests
{
    GameManager gm;

    // What the level selection and the garage leave behind, then the scene's first frame.
    void Play(int level, int bike)
    {
        // Loading first drops the last test's objects and any Invokes still pending, which would
        // otherwise fire in this test's frames.
        SceneManager.LoadScene("demo city");
        GameManager.bikereach = 0;
        GameManager.levelfailed = 0;
        // Statics keep their values from test to test, and a test that paused would otherwise
        // leave time stopped.
        Time.timeScale = 1;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        Admob.Instance().banners.Clear();
        PlayerPrefs.SetInt("level", level);
        garageManager.bikeselect = bike;
        gm = DemoCity.Build();
        // This first frame runs Start on the scene's behaviours, the clock's among them.
        Engine.Frame(DemoCity.frame);
    }

    static void Reach(int value)
    {
        GameManager.bikereach = value;
        Engine.Frame(DemoCity.frame);
    }

    /// <summary>
    /// Counts the star children 1 to 3 whose own flag is on.
    /// </summary>
    int Stars()
    {
        Transform panel = gm.completepannel.transform.Find("Panel");
        int lit = 0;
        foreach (string star in new[] { "1", "2", "3" })
            if (panel.Find(star).gameObject.activeSelf) lit++;
        return lit;
    }

    public GameManagerTests()
    {
        // xUnit makes a new instance for each test, so saved values are wiped before every test.
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void StartPutsTheGaragesBikeOnTheLevelsStartPoint()
    {
        Play(5, 3);
        // Bike 3 is index 2, which is expected to be the only active bike and also the car and
        // camera target.
        Assert.Same(gm.bikenumber[2], Assert.Single(gm.bikenumber, b => b.activeSelf));
        Assert.Same(gm.bikenumber[2], gm.car);
        Assert.Same(gm.car.transform, gm.rcccam.GetComponent<RCC_Camera>().playerCar);
        Assert.True(gm.cubethree.activeSelf);
        Assert.False(gm.cubeone.activeSelf);
        Transform start = GameObject.FindGameObjectWithTag("lvlpos5").transform;
        Assert.Equal(start.position, gm.car.transform.position);
        Assert.Equal(start.rotation, gm.car.transform.rotation);
        Assert.Same(gm.levelspark[4], Assert.Single(gm.levelspark, l => l.activeSelf));
        Assert.Same(AdSize.Banner, Admob.Instance().banners["defaultBanner"]);
    }

    [Fact]
    public void LiftRunsItsAnimatorThenGivesBackTheControls()
    {
        Play(5, 1);
        Reach(5);
        Assert.True(gm.updownlvlthree.GetComponent<Animator>().enabled);
        Assert.Equal(5f, gm.car.GetComponent<Rigidbody>().drag);
        Assert.False(gm.controlpanel.activeSelf);
        // The waits after the reach frame bracket the end of the lift: still on at 3.9 s, and by
        // 4.2 s off with drag back at 0.05.
        DemoCity.Wait(3.9f);
        Assert.True(gm.updownlvlthree.GetComponent<Animator>().enabled);
        DemoCity.Wait(0.3f);
        Assert.False(gm.updownlvlthree.GetComponent<Animator>().enabled);
        Assert.Equal(0.05f, gm.car.GetComponent<Rigidbody>().drag);
        Assert.True(gm.controlpanel.activeSelf);
        Assert.True(gm.parkf.activeSelf);
    }

    [Fact]
    public void FinishOpensTheCompletePanelWithStarsAndScore()
    {
        Play(3, 2);
        Reach(1);
        Assert.True(gm.levelspark[2].transform.GetChild(0).gameObject.activeSelf);
        Assert.True(gm.levelspark[2].transform.GetChild(1).gameObject.activeSelf);
        Assert.False(gm.rcccambb.activeSelf || gm.orbitc1.activeSelf || gm.orbitc4.activeSelf);
        Assert.False(gm.controlpanel.activeSelf);
        // The complete panel is expected to appear between 4.1 and 4.4 s after the reach frame.
        DemoCity.Wait(4.1f);
        Assert.False(gm.completepannel.activeSelf);
        DemoCity.Wait(0.3f);
        Assert.True(gm.completepannel.activeSelf);
        Assert.Equal(3, Stars());
        Assert.Equal("300", gm.score.text);
        Assert.Equal(300, PlayerPrefs.GetInt("score"));
        Assert.Equal(3, PlayerPrefs.GetInt("levelcmp3"));
    }

    [Fact]
    public void FailingOpensTheFailPanelAfterOneSecond()
    {
        Play(2, 1);
        GameManager.levelfailed = 1;
        Reach(18);
        // The fail panel must appear between 0.8 and 1.1 s after the reach frame.
        DemoCity.Wait(0.8f);
        Assert.False(gm.failedpannel.activeSelf);
        DemoCity.Wait(0.3f);
        Assert.True(gm.failedpannel.activeSelf);
        Assert.False(gm.controlpanel.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeAndResumeRunsIt()
    {
        Play(1, 1);
        gm.pause();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(gm.pausepannel.activeSelf);
        gm.resume();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(gm.pausepannel.activeSelf);
    }

    [Theory]
    [InlineData("restart", "demo city")]
    [InlineData("home", "loading")]
    [InlineData("next", "levelselection")]
    public void SceneButtonsRunTimeAgainAndLoadTheirScene(string button, string scene)
    {
        Play(1, 1);
        gm.pause();
        typeof(GameManager).GetMethod(button).Invoke(gm, null);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SteeringControlStepsThroughTheModes()
    {
        Play(1, 1);
        RCC_Settings settings = RCC_Settings.Instance;
        gm.SteeringControl();
        Assert.True(settings.useAccelerometerForSteering && !settings.useSteeringWheelForSteering);
        gm.SteeringControl();
        Assert.True(!settings.useAccelerometerForSteering && settings.useSteeringWheelForSteering);
        gm.SteeringControl();
        Assert.True(!settings.useAccelerometerForSteering && !settings.useSteeringWheelForSteering);
        gm.SteeringControl();
        Assert.True(settings.useAccelerometerForSteering);
    }

    [Fact]
    public void PicksOutsideTheRangesKeepTheScenesCarWhereItStood()
    {
        // Level 34 and bike 5 lie past the 33 levels and 4 bikes that Build makes, so the car is
        // expected to stay bike1 at the default position with no level object on.
        Play(34, 5);
        Assert.Same(gm.bikenumber[0], gm.car);
        Assert.True(gm.cubeone.activeSelf);
        Assert.Equal(new Vector3(), gm.car.transform.position);
        Assert.DoesNotContain(gm.levelspark, l => l.activeSelf);
    }

    [Theory]
    [InlineData(30f, 3)]
    [InlineData(55f, 2)]
    [InlineData(70f, 1)]
    public void StarsFollowTheTimeLeft(float played, int stars)
    {
        Play(1, 1);
        // The clock reads 99.9 after Play's frame; 30 s of frames leave 69.9 for three stars, 55 s
        // leave 44.9 for two, and 70 s leave 29.9 for one.
        DemoCity.Wait(played);
        gm.levelcomplete();
        Assert.Equal(stars, Stars());
    }

    [Fact]
    public void LateLevelsAwardThreeThousandOntoTheSavedScore()
    {
        // 500 saved beforehand plus the 3000 award gives the expected 3500.
        PlayerPrefs.SetInt("score", 500);
        Play(31, 1);
        gm.levelcomplete();
        Assert.Equal("3000", gm.score.text);
        Assert.Equal(3500, PlayerPrefs.GetInt("score"));
        Assert.Equal(31, PlayerPrefs.GetInt("levelcmp31"));
    }

    [Fact]
    public void PauseHoldsTheCompletePanelBack()
    {
        Play(3, 1);
        Reach(1);
        DemoCity.Wait(2f);
        // Pause sets timeScale to 0, so these 5 s of frames add no time: 2 s before and 2.5 s
        // after make 4.5 s, past the 4.4 s by which the panel showed.
        gm.pause();
        DemoCity.Wait(5f);
        Assert.False(gm.completepannel.activeSelf);
        gm.resume();
        DemoCity.Wait(2.5f);
        Assert.True(gm.completepannel.activeSelf);
    }

    [Fact]
    public void LightsBlinkAndFailAfterTwoSeconds()
    {
        Play(9, 1);
        GameManager.levelfailed = 1;
        Reach(9);
        Assert.True(gm.lightoff.GetComponent<Light>().enabled);
        Assert.True(gm.lightblinks.GetComponent<Animator>().enabled);
        // The fail panel must appear between 1.8 and 2.1 s after reach 9.
        DemoCity.Wait(1.8f);
        Assert.False(gm.failedpannel.activeSelf);
        DemoCity.Wait(0.3f);
        Assert.True(gm.failedpannel.activeSelf);
    }

    [Fact]
    public void WithoutLevelFailedNeitherTriggerFails()
    {
        Play(9, 1);
        Reach(9);
        // Both fail triggers, 9 and 18, are reached with levelfailed still 0 from Play.
        Reach(18);
        DemoCity.Wait(3f);
        Assert.False(gm.failedpannel.activeSelf);
    }

    [Theory]
    [InlineData("levelcomplete", 0, "MediumRectangle")]
    [InlineData("fail", 0, "MediumRectangle")]
    [InlineData("pause", 0, "MediumRectangle")]
    [InlineData("levelcomplete", 1, "Banner")]
    [InlineData("fail", 1, "Banner")]
    [InlineData("pause", 1, null)]
    public void PaidNoAdsKeepsTheRectangleAway(string button, int adunlock, string banner)
    {
        // Set before Play, so the value is in place when Start runs in Play's first frame; a null
        // banner means the name was removed.
        PlayerPrefs.SetInt("adunlock", adunlock);
        Play(1, 1);
        Assert.Same(AdSize.Banner, Admob.Instance().banners["defaultBanner"]);
        typeof(GameManager).GetMethod(button).Invoke(gm, null);
        Admob.Instance().banners.TryGetValue("defaultBanner", out AdSize shown);
        Assert.Equal(banner, shown?.ToString());
    }
}
