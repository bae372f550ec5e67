// What each script does on the scene that example/ builds, one round at a time, then the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

// the scripts share static state: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RoundTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test and resets the
    /// prefs, the time scale and the static score, fallen-can, level and flag values; without it a
    /// test would start from an earlier test's totals or slowed time.
    /// </summary>
    public RoundTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        score.scores = 0;
        score.total_can_falldown = 0;
        Shooter.levelNo = 1;
        Shooter.is_move_levelfailed = false;
        Application.levelToLoad = null;
        Application.openedURL = null;
    }

    /// <summary>
    /// Looks the object up by name in the current scene and returns its first component of type T,
    /// in the order the components were added.
    /// </summary>
    private static T Script<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    [Fact]
    public void ScoreBoardShowsTheRoundAtLevelStart()
    {
        // Score and best are set before Round.Start, so the board already shows them right after
        // the start. Scene 1 reads BestScore1, multiplier 2 gives the x2 picture and 3 throws give
        // cross3.
        score.scores = 1234;
        PlayerPrefs.SetInt("BestScore1", 56);
        Round.Start(1, 2, 3, false);
        score board = Script<score>("score_board");
        Assert.Equal(10, GameObject.Find("replay").transform.localPosition.y);
        Assert.Equal(10, GameObject.Find("back").transform.localPosition.y);
        Assert.Equal("cross3", board.Cross_good_render.material.mainTexture.name);
        Assert.Equal("1234", Round.Digits(board.Numbers_renderer));
        Assert.Equal("56", Round.Digits(board.bestscore_renderer));
        Assert.Equal("x2", board.ScoreMultiplier_renderer.material.mainTexture.name);
        Assert.Equal(50, board.ScoreMultiplier_renderer.transform.localPosition.x);
    }

    [Theory]
    [InlineData(1, new[] { 56.85913f, 53.51802f, 50.04518f, 46.75629f })]
    [InlineData(4, new[] { 60.92648f, 55.04732f, 48.22686f, 42.35084f })]
    public void ScoreDigitsTakeTheScenesLayout(int sceneNo, float[] x)
    {
        // Score and best are equal in each round, so both rows must show the same digits. Only the
        // first Length entries of x are checked: 7 tests x[0] alone and 9999 tests all four.
        foreach (int scores in new[] { 7, 42, 305, 9999 })
        {
            score.scores = scores;
            PlayerPrefs.SetInt("BestScore" + sceneNo, scores);
            Round.Start(sceneNo, 1, 0, false);
            score board = Script<score>("score_board");
            Assert.Equal(scores.ToString(), Round.Digits(board.Numbers_renderer));
            Assert.Equal(scores.ToString(), Round.Digits(board.bestscore_renderer));
            for (int i = 0; i < scores.ToString().Length; i++)
                Assert.Equal(x[i], board.Numbers_renderer[i].transform.localPosition.x);
        }
    }

    [Fact]
    public void CanKnockedOffTheTableScoresOnce()
    {
        Round.Start(1, 3, 0, false);
        Round.Step("fall 2");
        Round.Step("wait 0.1");
        Assert.Equal(1, score.total_can_falldown);
        Assert.Equal(3, score.scores);
        Assert.Equal("3", Round.Digits(Script<score>("score_board").Numbers_renderer));
        // Moving can3 below the table by hand is enough for it to count. The totals reach 2 cans
        // and 6 points, not 3 and 9, so can2, which is still down, is not counted again.
        GameObject.Find("can3").transform.localPosition = new Vector3(0, -15, 0);
        Round.Step("wait 0.1");
        Assert.Equal(2, score.total_can_falldown);
        Assert.Equal(6, score.scores);
    }

    [Fact]
    public void CanSoundsAndSlowMotionOnTheFifthThrow()
    {
        // With five throws and sound on, the second ground hit adds no clip, while each launcher
        // hit adds ball. Slow motion at 0.25 holds after 1.8 of waiting and ends by 2.0 in all.
        Round.Start(1, 1, 5, true);
        Round.Step("hit 0 ground");
        Round.Step("hit 0 ground");
        Round.Step("hit 0 launcher");
        Round.Step("hit 0 launcher");
        Assert.Equal(new[] { "ground", "ball", "ball" }, Script<AudioSource>("can0").played.Select(clip => clip.name));
        Assert.Equal(0.25f, Time.timeScale);
        Round.Step("wait 1.8");
        Assert.Equal(0.25f, Time.timeScale);
        Round.Step("wait 0.2");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void NoSoundWithTheSettingOffAndNoSlowMotionBeforeTheFifthThrow()
    {
        // Same kinds of hits with four throws and sound off: no clip is played and the time scale
        // stays 1.
        Round.Start(1, 1, 4, false);
        Round.Step("hit 0 ground");
        Round.Step("hit 0 launcher");
        Assert.Empty(Script<AudioSource>("can0").played);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SceneTotalAddsTheScoreUpTo9999()
    {
        // The total under the scene's own key grows by the round's score, 10 + 5 = 15. From 9998,
        // the sum 10003 is held at 9999.
        PlayerPrefs.SetInt("Total Score2", 10);
        score.scores = 5;
        Round.Start(2, 1, 0, false);
        Round.Step("total");
        Assert.Equal(15, PlayerPrefs.GetInt("Total Score2"));
        PlayerPrefs.SetInt("Total Score2", 9998);
        Round.Step("total");
        Assert.Equal(9999, PlayerPrefs.GetInt("Total Score2"));
    }

    [Fact]
    public void LevelFailedPanelShowsTheBestAndTheTotal()
    {
        PlayerPrefs.SetInt("BestScore1", 7);
        PlayerPrefs.SetInt("Total Score1", 20);
        score.scores = 12;
        Round.Start(1, 1, 0, false);
        Assert.Equal(162.4392f, GameObject.Find("levelfailed").transform.position.x);
        // The round's 12 beats the stored best of 7 and replaces it, and the total becomes 20 + 12
        // = 32. The panel's digit rows show both.
        Round.Step("over");
        setscores panel = Script<setscores>("levelfailed");
        Assert.True(Script<Animation>("levelfailed").IsPlaying("FailSlide"));
        Assert.Equal(12, PlayerPrefs.GetInt("BestScore1"));
        Assert.Equal("12", Round.Digits(panel.best_score_renderer));
        Assert.Equal(32, PlayerPrefs.GetInt("Total Score1"));
        Assert.Equal("32", Round.Digits(panel.totalscore_renderer));
    }

    [Fact]
    public void LowerScoreKeepsTheBestAndThePanelTotalStopsAt9999()
    {
        // A best of 300 beats the round's 12 and stays. The total 9995 + 12 = 10007 is held at
        // 9999, both in the prefs and on the panel.
        PlayerPrefs.SetInt("BestScore1", 300);
        PlayerPrefs.SetInt("Total Score1", 9995);
        score.scores = 12;
        Round.Start(1, 1, 0, false);
        Round.Step("over");
        setscores panel = Script<setscores>("levelfailed");
        Assert.Equal(300, PlayerPrefs.GetInt("BestScore1"));
        Assert.Equal("300", Round.Digits(panel.best_score_renderer));
        Assert.Equal(9999, PlayerPrefs.GetInt("Total Score1"));
        Assert.Equal("9999", Round.Digits(panel.totalscore_renderer));
    }

    [Fact]
    public void TryAgainBlinksAndClickedStartsTheRoundAgain()
    {
        // These are set to values other than their starting ones so that the reset done by the
        // click can be seen.
        Shooter.levelNo = 3;
        Shooter.is_move_levelfailed = true;
        Round.Start(3, 2, 4, false);
        Round.Step("fall 0");
        Round.Step("over");
        Renderer button = Script<setscores>("levelfailed").tryAgain_texture;
        Assert.Equal("tryagain0", button.material.mainTexture.name);
        // The button shows tryagain0 when the game is over, tryagain1 after 0.5 and tryagain0
        // again 0.7 later.
        Round.Step("wait 0.5");
        Assert.Equal("tryagain1", button.material.mainTexture.name);
        Round.Step("wait 0.7");
        Assert.Equal("tryagain0", button.material.mainTexture.name);
        // The click loads s3_level1 and sets score, fallen cans, throws, multiplier, level number
        // and flag back to their starting values.
        Round.Step("click tryagain");
        Assert.Equal("s3_level1", Application.levelToLoad);
        Assert.Equal(0, score.scores);
        Assert.Equal(0, score.total_can_falldown);
        Assert.Equal(0, Shooter.total_throw_ball);
        Assert.Equal(1, Shooter.scoreMultiples);
        Assert.Equal(1, Shooter.levelNo);
        Assert.False(Shooter.is_move_levelfailed);
        Assert.Equal("0", Round.Digits(Script<score>("score_board").Numbers_renderer));
    }

    [Fact]
    public void BeforeTheGameIsOverNoBlinkAClickOnNothingDoesNothingAndFacebookOpens()
    {
        score.scores = 4;
        Round.Start(1, 1, 0, false);
        // Before over, nothing sets the button's texture, so it is still null after a second. A
        // click on nothing changes nothing, and FB opens its page but loads no level.
        Round.Step("wait 1");
        Assert.Null(Script<setscores>("levelfailed").tryAgain_texture.material.mainTexture);
        Round.Step("click none");
        Assert.Null(Application.openedURL);
        Assert.Null(Application.levelToLoad);
        Assert.Equal(4, score.scores);
        Round.Step("click FB");
        Assert.Equal("https://www.facebook.com/samplegames/", Application.openedURL);
        Assert.Null(Application.levelToLoad);
    }

    [Fact]
    public void EffectIsDestroyedAfterItsTimeOutAndLetsItsChildGo()
    {
        // The effect still exists at 0.9 and is gone by 1.1, but its child spark stays in the
        // scene.
        Round.Start(1, 1, 0, false);
        Round.Step("wait 0.9");
        Assert.NotNull(GameObject.Find("effect"));
        Round.Step("wait 0.2");
        Assert.Null(GameObject.Find("effect"));
        Assert.NotNull(GameObject.Find("spark"));
    }

    [Fact]
    public void WithoutDetachChildrenTheChildIsDestroyedWithIt()
    {
        Round.Start(1, 1, 0, false);
        // With detachChildren off, the stub's Destroy walks the child transforms and removes spark
        // along with the effect.
        Script<TimedObjectDestructor>("effect").detachChildren = false;
        Round.Step("wait 1.1");
        Assert.Null(GameObject.Find("effect"));
        Assert.Null(GameObject.Find("spark"));
    }
}
