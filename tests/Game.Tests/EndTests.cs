/*
 * Drives runs to their end and checks the result screen and what is saved in PlayerPrefs. Each
 * test starts a run with Play, where a true second argument gives the quiz mode (main.istiankong)
 * and strings such as "zy/3" pick loadout cards. It then sets scene_main's gold and dis, ends the
 * run with Kill or scene_main.Over, and reads UILabel text and saved keys by name. A boost card
 * zy/n is spent by setting PlayerPrefs key n + 8 to 0, so zy/3 empties key "11".
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndTests : GameTest
{
    static scene_main Scene() { return Find("UI Root").GetComponent<scene_main>(); }

    static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }

    [Fact]
    public void GameOverShowsTheRunAndSavesItsRewardsAndSpendsTheBoosts()
    {
        Play(5, false, "zy/3");
        Scene().gold = 40;
        Scene().dis = 250.5f;
        Kill();
        Assert.Null(Find(Player));
        Assert.Equal("2700", Text("score"));
        // The label drops the fraction of 250.5, while honour rounds 2.505 hundreds up to 3.
        Assert.Equal("250", Text("dis"));
        Assert.Equal("40", Text("gold"));
        Assert.Equal("3", Text("honor"));
        // The run's gold and honour are added to the saved coin (jinbi) and energy (huanneng)
        // totals.
        Assert.Equal(40, PlayerPrefs.GetInt("jinbi"));
        Assert.Equal(3, PlayerPrefs.GetInt("huanneng"));
        // zy/3 is spent at game over (key 11 goes to 0), while key 8, the unused zy/0, keeps its
        // stock of 1.
        Assert.Equal(0, PlayerPrefs.GetInt("11"));
        Assert.Equal(1, PlayerPrefs.GetInt("8"));

        // Going back to the menu opens scene 1 and sets the shared scroll speed bg_move.time back
        // to 1.
        Run("send BackToMain", "wait 0.1");
        Assert.Equal(1, Engine.Scene);
        Assert.Equal(1, bg_move.time);
    }

    [Theory]
    [InlineData(250, false, 3)]
    [InlineData(300, false, 3)]
    [InlineData(0, false, 0)]
    [InlineData(250, true, 5)]
    public void HonourIsHundredsOfDistanceRoundedUpAndHalfAgainWithBoostTwo(int dis, bool boost, int honour)
    {
        // 250 and 300 both give 3 hundreds rounded up; with zy/2 the 5 fits 3 × 1.5 = 4.5 rounded
        // up, since 2.5 × 1.5 = 3.75 would round only to 4.
        Play(0.1, false, boost ? "zy/2" : "zy/0");
        // Over takes the distance and then the gold, as the gold test below shows.
        Scene().Over(dis, 0);
        Assert.Equal(honour.ToString(), Text("honor"));
        Assert.Equal(honour, PlayerPrefs.GetInt("huanneng"));
    }

    [Fact]
    public void BoostOneSavesTheGoldHalfAgain()
    {
        Play(0.1, false, "zy/1");
        PlayerPrefs.SetInt("jinbi", 100);
        Scene().Over(0, 41);
        // 41 gold shows as 41 × 1.5 = 61.5, but only the whole 61 is added to the saved 100,
        // giving 161; key 9 is the spent zy/1.
        Assert.Equal("61.5", Text("gold"));
        Assert.Equal(161, PlayerPrefs.GetInt("jinbi"));
        Assert.Equal(0, PlayerPrefs.GetInt("9"));
    }

    [Fact]
    public void BoostFourOffersOneReviveThatRunsDownOrRespawns()
    {
        Play(5, false, "zy/4");
        Scene().gold = 10;
        Kill();
        // With zy/4 the first death offers a revive in place of the summary.
        Assert.NotNull(Find("revive"));
        Assert.Null(Find("summary"));
        Run("wait 1");
        // One second into the ring its fillAmount is near 0.7, compared to one decimal digit; the
        // next test shows it runs out within 3.5 seconds.
        Assert.Equal(0.7f, Find("yuan").GetComponent<UISprite>().fillAmount, 1);
        // Reviving brings the player back and spends zy/4 (key 12).
        Run("send Resurrection", "wait 0.1");
        Assert.Null(Find("over"));
        Assert.NotNull(Find(Player));
        Assert.Equal(0, PlayerPrefs.GetInt("12"));

        // Only one revive is given: the second death goes straight to the summary and saves the 10
        // gold.
        Run("wait 5");
        Kill();
        Assert.NotNull(Find("summary"));
        Assert.Null(Find("revive"));
        Assert.Equal(10, PlayerPrefs.GetInt("jinbi"));
        Assert.Equal(Text("honor"), PlayerPrefs.GetInt("huanneng").ToString());
    }

    [Fact]
    public void TheReviveRingRunsDownToTheSummary()
    {
        Play(5, false, "zy/4", "zy/0");
        Scene().gold = 10;
        Kill();
        // Nothing is saved while the revive is offered; the gold is saved only when the ring runs
        // out.
        Assert.Equal(0, PlayerPrefs.GetInt("jinbi"));
        Run("wait 3.5");
        Assert.Equal(10, PlayerPrefs.GetInt("jinbi"));
        Assert.NotNull(Find("summary"));
        Assert.Null(Find("revive"));
        // An unused revive leaves zy/4 (key 12) at 1, while zy/0 (key 8) is spent.
        Assert.Equal(0, PlayerPrefs.GetInt("8"));
        Assert.Equal(1, PlayerPrefs.GetInt("12"));
    }

    [Fact]
    public void PauseStopsTimeAndContinueCountsDownFirst()
    {
        Play(1, false);
        Run("send Pause", "wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Find("paused"));
        Assert.Equal("zanting", Engine.AndroidCalls.Last());
        Run("send Continue", "wait 1");
        Assert.Equal("JniInit", Engine.AndroidCalls.Last());
        // The countdown moves while timeScale is still 0, and time resumes only when it ends,
        // between 1 and 2.6 seconds after Continue.
        Assert.Equal("2", Text("countdown"));
        Assert.Equal(0, Time.timeScale);
        Run("wait 1.6");
        Assert.Null(Find("pause"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void QuizAsksEveryTenSecondsAndPaysARightAnswer()
    {
        // Play(11.5, true) gets past the first ten-second mark, so a question is open.
        Play(11.5, true);
        Assert.True(main.istiankong);
        load_timu ltm = Find("timu_panel").GetComponent<load_timu>();
        Assert.Equal("question " + ltm.i, Text("question"));
        // The world stands still (speed 0) while a question waits.
        Assert.Equal(0, bg_move.time);
        // The array gives the letter this test sends as right for each value of ltm.i.
        string right = new[] { "B", "A", "C", "C", "C" }[ltm.i];
        Run("send " + right);
        Assert.Null(Find("timu_panel"));
        Assert.Equal(1, bg_move.time);
        // A right answer closes the panel, restarts the world and pays 100 gold.
        Assert.Equal(100, Scene().gold);

        Run("wait 10.1");
        // The next question comes ten seconds later; the letter sent differs from the right one
        // ("B" when the right one is "A", else "A"), so gold stays 100.
        Run("send " + (new[] { "B", "A", "C", "C", "C" }[ltm.i] == "A" ? "B" : "A"));
        Assert.Equal(100, Scene().gold);
    }

    [Fact]
    public void QuizRespawnsAfterADeathAndTheCountdownEndsTheRunOnce()
    {
        Play(5, true);
        Kill();
        // In quiz mode a death respawns the player in place of the game over.
        Assert.NotNull(Find(Player));
        Assert.Null(Find("over"));
        // Twelve answered rounds and a last ten-second wait run the quiz clock tk_time down to 0,
        // which ends the run.
        for (int i = 0; i < 12; i++) Run("wait 10", "send C");
        Run("wait 10");
        Assert.NotNull(Find("over"));
        Assert.Equal("0", Text("tk_time"));
        int coins = PlayerPrefs.GetInt("jinbi"), honour = PlayerPrefs.GetInt("huanneng");
        Assert.True(honour > 0);
        // A further second changes neither saved total, so the rewards are saved only once.
        Run("wait 1");
        Assert.Equal(coins, PlayerPrefs.GetInt("jinbi"));
        Assert.Equal(honour, PlayerPrefs.GetInt("huanneng"));
    }

    [Fact]
    public void EffectsStepFramesCycleSpritesPulseAndFitTheViewport()
    {
        // 2.2 seconds reaches the menu, where the texiao and tip sprites animate.
        Run("wait 2.2");
        UISprite star = Find("texiao").GetComponent<UISprite>(), tip = Find("tip").GetComponent<UISprite>();
        System.Collections.Generic.HashSet<string> names = new System.Collections.Generic.HashSet<string>();
        float low = 1, high = 0;
        // Over 75 single frames the star shows all four frames and the tip alpha pulses from near
        // 0 to near 1.
        for (int i = 0; i < 75; i++)
        {
            Host.Frames(1);
            names.Add(star.spriteName);
            low = System.Math.Min(low, tip.color.a);
            high = System.Math.Max(high, tip.color.a);
        }
        Assert.Equal(new[] { "star0", "star1", "star2", "star3" }, names.OrderBy(n => n));
        Assert.True(low <= 0.05f && high >= 0.95f);

        Play(0.1, false);
        Material uv = Find("uv_effect").GetComponent<Renderer>().material;
        System.Collections.Generic.HashSet<Vector2> cells = new System.Collections.Generic.HashSet<Vector2>();
        // Over 40 frames the _MainTex offset of uv_effect's material takes eight distinct cells,
        // one of them (0.75, 0).
        for (int i = 0; i < 40; i++)
        {
            Host.Frames(1);
            cells.Add(uv.GetTextureOffset("_MainTex"));
        }
        Assert.Equal(8, cells.Count);
        Assert.Contains(new Vector2(0.75f, 0), cells);
        Camera view = Find("Viewport Camera").GetComponent<Camera>();
        // The rect is rounded to three places so float arithmetic doesn't fail the compare.
        Assert.Equal(new[] { 0.275f, 0.4f, 0.45f, 0.4f }, new[] { view.rect.x, view.rect.y, view.rect.width, view.rect.height }.Select(v => (float)System.Math.Round(v, 3)));
        Assert.Equal(0.4f, view.orthographicSize, 3);
    }
}
