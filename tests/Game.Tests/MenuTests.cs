/*
 * Scripts the health notice and the menu scene with Run commands such as "send openSheZhi", "key
 * Escape", "click tab2" and "wait 0.6". The asserts read which pages are active, labels and
 * sprites, PlayerPrefs and the calls sent to Android. Active treats an object Find can't return as
 * inactive, so a closed page shows as missing. Pages move from jm1 to jm2 and jm3 with 0.6 or 1.1
 * second animations, which is why most steps wait that long before an assert. The last tests check
 * the loadout handed to a run and the scene that play opens.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>From the health notice into the menu, past main's 0.1 second start.</summary>
    static void ToMenu()
    {
        Run("wait 2.2");
        Assert.Equal(1, Engine.Scene);
    }

    static bool Active(string name) { return Find(name) != null; }

    /// <summary>
    /// Goes through transform.Find, which in Unity also reaches inactive children, so it works on
    /// closed pages that Find can't see.
    /// </summary>
    static GameObject Child(string parent, string name) { return Find(parent).transform.Find(name).gameObject; }

    [Fact]
    public void HealthNoticeOpensSceneOneAfterTwoSecondsAndTellsAndroid()
    {
        // 59 frames stay short of two seconds and 61 pass them, which fits a 30 frame per second
        // step; scene 1 and "begain" both wait for the notice to end.
        Host.Frames(59);
        Assert.Equal(0, Engine.Scene);
        Assert.Empty(Engine.AndroidCalls);
        Host.Frames(2);
        Assert.Equal(1, Engine.Scene);
        Assert.Equal(new[] { "begain" }, Engine.AndroidCalls);
    }

    [Fact]
    public void SettingsDialogsAndSoundSwitchesSaveAndShow()
    {
        ToMenu();
        Run("send openSheZhi");
        Assert.True(Active("shezhi"));
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        // openClose turns music off, soundOpenClose turns sound off, and shezhi2 swaps gou0 for
        // gou1; each is saved at once.
        Run("send openClose", "send soundOpenClose", "send shezhi2");
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.True(Active("music_off") && !Active("music_on") && Active("sound_off"));
        Assert.True(Active("gou1") && !Active("gou0"));
        Run("send closeSheZhi", "send openGuanYu");
        Assert.False(Active("shezhi"));
        Assert.True(Active("guanyu"));
        // musicOpen and changeYY leave main.isyy false and yinYueImg hidden, and a JniInit call
        // reaches Android.
        Run("send closeGuanYu", "send musicOpen", "send changeYY");
        Assert.False(Active("guanyu") || Active("yinYueImg") || main.isyy);
        Assert.Contains("JniInit", Engine.AndroidCalls);

        // soundOpenClose turns sound back on, so PlayingSound makes a one-shot of sound2 at full
        // volume and HitBtn plays hit, while the music source stays at 0 because music is still
        // off.
        Run("send soundOpenClose", "send PlayingSound sound2", "send HitBtn", "wait 0.1");
        AudioSource shot = Find("One shot audio").GetComponent<AudioSource>();
        Assert.Equal("sound2", shot.clip.name);
        Assert.Equal(1, shot.volume);
        Assert.True(Find("hit").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, Find("SoundControl").GetComponent<AudioSource>().volume);

        // Reloading scene 1 rebuilds the switches from the saved prefs.
        Engine.LoadScene(1);
        Assert.True(Child("UI Root", "shezhi").transform.Find("music_off").gameObject.activeSelf);
        Assert.False(Child("UI Root", "shezhi").transform.Find("music_on").gameObject.activeSelf);
    }

    [Fact]
    public void ExitDialogOpensOnEscapeAndQuits()
    {
        ToMenu();
        // Escape on the title page opens the exit dialog; back closes it and quit sets
        // Engine.Quit.
        Run("key Escape");
        Assert.True(Active("esc"));
        Run("send back");
        Assert.False(Active("esc"));
        Run("send quit");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void MenuPagesOpenAndCloseWithTheirAnimations()
    {
        ToMenu();
        // changeScene plays jm1_big and shows jm2 at once; jm1 is gone 0.6 seconds later.
        Run("send changeScene");
        Assert.True(Find("jm1").GetComponent<Animation>().IsPlaying("jm1_big"));
        Assert.True(Active("jm2"));
        Run("wait 0.6");
        Assert.False(Active("jm1"));
        Run("send openChengJiu", "wait 0.6");
        Assert.True(Find("jm2_bg").GetComponent<Animation>().IsPlaying("open_chengjiu"));
        Assert.True(Active("chengjiu"));
        Run("key Escape", "wait 0.6");
        Assert.False(Active("chengjiu"));
        // jm3 takes 1.1 seconds to open and to close, the other pages 0.6, and each Escape closes
        // one level.
        Run("send goToJM3", "wait 1.1");
        Assert.True(Active("jm3") && !Active("jm2"));
        Run("key Escape", "wait 1.1");
        Assert.True(Active("jm2") && !Active("jm3"));
        Run("key Escape", "wait 0.6");
        Assert.True(Active("jm1") && !Active("jm2"));
    }

    [Theory]
    [InlineData("openGuanYu", "guanyu", "jm1")]
    [InlineData("openSheZhi", "shezhi", "jm1")]
    [InlineData("openChengJiu", "chengjiu", "jm2")]
    [InlineData("openLiPinHe", "lipinhe", "jm2")]
    [InlineData("openShouCang", "shoucang", "jm2")]
    [InlineData("openChouJiang", "choujiang", "jm2")]
    [InlineData("openYun", "yun", "jm2")]
    [InlineData("goToJM3", "jm3", "jm2")]
    public void EscapeClosesTheTopPageByUiCount(string open, string page, string under)
    {
        ToMenu();
        // Every page but guanyu and shezhi opens from jm2, so the test goes there first.
        if (under == "jm2") Run("send changeScene", "wait 0.6");
        Run("send " + open, "wait 1.1");
        Assert.True(Active(page));
        // Escape closes only the top page, back to the one under it, and does not open the exit
        // dialog.
        Run("key Escape", "wait 1.1");
        Assert.False(Active(page));
        Assert.True(Active(under));
        Assert.False(Active("esc"));
    }

    [Fact]
    public void EscapeIsIgnoredMidTransition()
    {
        ToMenu();
        // An Escape 0.3 seconds into the 0.6 second move to jm2 is dropped: jm2 stays and jm1 is
        // gone.
        Run("send changeScene", "wait 0.3", "key Escape", "wait 0.5");
        Assert.True(Active("jm2"));
        Assert.False(Active("jm1"));
        // An Escape sent right after openLiPinHe is dropped the same way.
        Run("send openLiPinHe", "key Escape", "wait 0.6");
        Assert.True(Active("lipinhe"));
    }

    [Fact]
    public void TabsLightTheClickedOneAndShowItsPanel()
    {
        ToMenu();
        // Clicking tab2 lights it white, dims the others to a red of 0.5 and shows panel2 alone.
        Run("send changeScene", "send openLiPinHe", "send openChengJiu", "wait 0.6", "wait 0.1", "click tab2");
        Assert.Equal(Color.white, Find("tab2").GetComponent<UISprite>().color);
        Assert.Equal(0.5f, Find("tab0").GetComponent<UISprite>().color.r);
        Assert.True(Active("panel2") && !Active("panel0"));
        // open3 enlarges btn3 to 1.3 and shows cd3, leaving btn1 at 1 and cd1 hidden.
        Run("send open3");
        Assert.Equal(1.3f, Find("btn3").transform.localScale.x);
        Assert.Equal(1f, Find("btn1").transform.localScale.x);
        Assert.True(Active("cd3") && !Active("cd1"));
    }

    [Fact]
    public void CollectionShowsTheBigCardAndPagesItsSlots()
    {
        ToMenu();
        Run("send changeScene", "send openShouCang", "wait 0.6", "wait 0.1", "click slot3");
        Assert.True(Active("big") && !Active("small"));
        Assert.Equal("3", Find("card").GetComponent<UISprite>().spriteName);
        Assert.Equal("card 3", Find("text").GetComponent<UILabel>().text);
        // After two nextSC presses slot0 is 2 × 8 = 16 and slot7 is 23, so a page holds eight
        // slots.
        Run("send back", "send nextSC", "send nextSC");
        Assert.True(Active("small") && !Active("big"));
        Assert.Equal("16", Find("slot0").GetComponent<UISprite>().spriteName);
        Assert.Equal("23", Find("slot7").GetComponent<UISprite>().spriteName);
        // Paging stops at the last page: after five presses slot7 is card 39 (4 × 8 + 7), not a
        // page 5.
        Run("send nextSC", "send nextSC", "send nextSC", "click slot7");
        Assert.Equal("card 39", Find("text").GetComponent<UILabel>().text);
        // Six backSC presses from page 4 stop at page 0, so slot0 shows 0.
        Run("send back", "send backSC", "send backSC", "send backSC", "send backSC", "send backSC", "send backSC");
        Assert.Equal("0", Find("slot0").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void ShopSpendsSavedCoinsAndEnergy()
    {
        ToMenu();
        PlayerPrefs.SetInt("jinbi", 1500);
        PlayerPrefs.SetInt("huanneng", 30);
        Run("wait 0.1");
        Assert.Equal("1500", Find("jinbi").GetComponent<UILabel>().text);
        // jinBtn costs 1000 coins and huanBtn 20 energy: 1500 − 1000 = 500 and 30 − 20 = 10, and
        // the success dialog chenggong opens.
        Run("send jinBtn", "send huanBtn", "wait 0.1");
        Assert.Equal(500, PlayerPrefs.GetInt("jinbi"));
        Assert.Equal(10, PlayerPrefs.GetInt("huanneng"));
        Assert.Equal("500", Find("jinbi").GetComponent<UILabel>().text);
        Assert.True(Active("chenggong"));
        Run("send GetTrue chenggong");
        Assert.False(Active("chenggong"));
    }

    [Fact]
    public void ShopRefusesWithoutEnoughCoinsOrEnergy()
    {
        ToMenu();
        PlayerPrefs.SetInt("jinbi", 999);
        PlayerPrefs.SetInt("huanneng", 19);
        // 999 is one short of 1000 and 19 one short of 20, so nothing is spent and shibai shows.
        Run("send jinBtn", "send huanBtn", "send jinBtn", "wait 0.1");
        Assert.Equal(999, PlayerPrefs.GetInt("jinbi"));
        Assert.Equal(19, PlayerPrefs.GetInt("huanneng"));
        Assert.True(Active("shibai") && !Active("chenggong"));
    }

    [Fact]
    public void CardStockIsGivenOnTheFirstRunAndReadAfter()
    {
        ToMenu();
        // The first run stocks card keys "0" to "37" with 1 each, and player_inspector lists those
        // 38 cards.
        for (int i = 0; i < 38; i++) Assert.Equal(1, PlayerPrefs.GetInt(i.ToString()));
        Assert.Equal(38, Find("player_inspector").GetComponent<player_inspector>().kapai.Count);
        Run("key Escape");
        Assert.Equal(0, PlayerPrefs.GetInt("isfirst"));

        Engine.Reset();
        PlayerPrefs.DeleteAll();
        // With isfirst set to 1 the menu only reads the stock, so the five keys set here are all
        // the cards there are.
        PlayerPrefs.SetInt("isfirst", 1);
        PlayerPrefs.SetInt("24", 5);
        PlayerPrefs.SetInt("0", 1);
        PlayerPrefs.SetInt("3", 1);
        PlayerPrefs.SetInt("6", 1);
        PlayerPrefs.SetInt("15", 1);
        Engine.LoadScene(1);
        Run("wait 0.2", "send changeScene", "send goToJM3", "wait 1.1");
        // Key 24 holds dj/0, so its count reads 5, and as the only dj card owned it is dj's one
        // child.
        Assert.Equal("5", Find("dj/0/count").GetComponent<UILabel>().text);
        Assert.Equal(1, Find("dj").transform.childCount);
        // Key 1 stays 0, so no stock was given this time.
        Assert.Equal(0, PlayerPrefs.GetInt("1"));
    }

    [Fact]
    public void LoadoutWritesTheSelectedCards()
    {
        ToMenu();
        // js/2 replaces js/0, zq/0 and cw/0 stay chosen without a click, and cj/1 opens scene 3
        // where the default loadout opens 2.
        Run("send changeScene", "send goToJM3", "wait 1.1", "click dj/1", "click dj/2", "click js/2", "click zy/4", "click cj/1", "send play");
        Assert.True(player_inspector.dj[1] && player_inspector.dj[2] && !player_inspector.dj[0]);
        Assert.True(player_inspector.js[2] && !player_inspector.js[0]);
        Assert.True(player_inspector.zq[0] && player_inspector.cw[0] && player_inspector.zy[4]);
        Assert.True(player_inspector.cj[1] && !player_inspector.cj[0]);
        Run("wait 0.1");
        Assert.Equal(3, Engine.Scene);
    }

    [Fact]
    public void SingleSelectMovesTheHighlightAndMultiSelectToggles()
    {
        ToMenu();
        // zq keeps one pick, so zq/2 takes the highlight from zq/1 and zq/0; zy toggles, so a
        // second click clears zy/1 while zy/3 stays.
        Run("send changeScene", "send goToJM3", "wait 1.1", "click zq/1", "click zq/2", "click zy/1", "click zy/3", "click zy/1");
        Assert.False(Find("zq/0/highlight") != null || Find("zq/1/highlight") != null);
        Assert.True(Active("zq/2/highlight"));
        Assert.True(Active("zy/3/highlight") && !Active("zy/1/highlight"));
    }

    [Fact]
    public void PlayOpensTheChosenSceneAndQuizModeOpensFive()
    {
        ToMenu();
        // play_TKZC opens scene 5 in quiz mode; play opens the chosen scene with quiz mode off.
        Run("send play", "wait 0.1");
        Assert.Equal(2, Engine.Scene);
        Assert.False(main.istiankong);

        Engine.LoadScene(1);
        Run("wait 0.2", "send play_TKZC", "wait 0.1");
        Assert.Equal(5, Engine.Scene);
        Assert.True(main.istiankong);
    }

    [Fact]
    public void PlayAfterAQuizRunEndsInGameOver()
    {
        // Leaving a quiz run must clear quiz mode, or the death below would respawn the player in
        // place of showing over.
        Play(1, true);
        Run("send BackToMain", "wait 0.1");
        Play(5, false);
        Kill();
        Assert.NotNull(Find("over"));
    }
}
