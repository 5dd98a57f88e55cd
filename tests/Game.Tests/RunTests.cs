/*
 * Plays the running game: Play starts a run with loadout cards, and Run scripts touches, keys,
 * messages and waits. The asserts read the player's Rigidbody2D, the energy bar's fillAmount,
 * scene_main's gold and dis, the static scroll speed bg_move.time and the static card flags on
 * player_move. Numbers used throughout: a coin touch is 0.05 of the bar, so 20 coins fill it; at
 * speed 1 the world moves 3 units a second; item card dj/n is stocked in PlayerPrefs key n + 24.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
    static Rigidbody2D Body() { return Find(Player).GetComponent<Rigidbody2D>(); }

    static float Fill() { return Find("energy").GetComponent<UISprite>().fillAmount; }

    /// <summary>Touches a coin n times: ten energy each, one gold for a shown coin.</summary>
    static void Coins(int n)
    {
        // Every touch is of coin0, which the first touch hides, so later touches pay energy alone.
        for (int i = 0; i < n; i++) Run("touch " + Player + " coin0");
    }

    [Fact]
    public void SpawnPlacesThePlayerAboveGroundThatIsNotCaoAndHandsItOn()
    {
        player_move pm = Play(0.1, false);
        Vector3 p = pm.transform.position;
        // x must fall outside (-4, -2), where the cao ground lies, and y is 1.6 above -2.5.
        Assert.True(p.x <= -4 || p.x >= -2, "not above cao: " + p.x);
        Assert.Equal(-2.5f + 1.6f, p.y, 3);
        // The spawned player is handed to scene_main, heiying and fire_yu, and the csm effect
        // plays on its spot.
        Assert.Same(pm, Find("UI Root").GetComponent<scene_main>().player);
        Assert.Same(pm.transform, Find("heiying").GetComponent<heiying>().player);
        Assert.Same(pm.transform, Find("fire_yu").GetComponent<fire_yu>().player);
        Assert.Equal(p, Find("csm").transform.position);
        Assert.True(Find("csm").GetComponent<Animation>().IsPlaying("csm"));
    }

    [Fact]
    public void LoadoutDressesThePlayerAndTheOpeningRuns()
    {
        // js/1 and zq/1 pick the player's sprite set 5/1, collider offset and jump sprite.
        player_move pm = Play(0.5, false, "js/1", "zq/1");
        Vector3 start = pm.transform.position;
        Assert.Equal("5/1", Find(Player).GetComponent<ui_animation>().img[0].name);
        Assert.Equal(new Vector2(1f, -0.53f), (Vector2)(Vector3)pm.GetComponent<BoxCollider2D>().offset);
        Assert.Equal("2_jump/1", pm.transform.Find("js").GetComponent<SpriteRenderer>().sprite.name);
        // The world is still for the opening: speed 0 at 0.5 seconds and 1 after 0.6 more; the
        // shield is on before its object shows.
        Assert.Equal(0, bg_move.time);
        Assert.True(pm.ishudun);
        Run("wait 0.6");
        Assert.Equal(1, bg_move.time);
        Assert.True(pm.hudun.activeSelf && pm.transform.Find("js").gameObject.activeSelf);
        // The default pet pet0 comes out and follows cw_pos to within half a unit.
        Assert.NotNull(Find("pet0(Clone)"));
        Assert.Null(Find("pet1(Clone)"));
        Run("wait 1");
        Vector3 pet = Find("pet0(Clone)").transform.position, pos = pm.transform.Find("cw_pos").position;
        Assert.True(System.Math.Abs(pet.x - pos.x) < 0.5f, "the pet follows");
        Run("wait 3");
        // 4.6 seconds after the first check the shield is off and hidden.
        Assert.False(pm.ishudun || pm.hudun.activeSelf);
        Run("wait 5");
        Assert.InRange(pm.transform.position.x, -1.5f, System.Math.Max(-1.45f, start.x));
    }

    [Fact]
    public void JumpsTwiceUntilLandingAndGlidesOnlyInTheAir()
    {
        Play(1, false);
        // No jump before the first ground contact.
        Run("key Space");
        Assert.Equal(0, Body().velocity.y);
        // Touching ground allows two jumps, by key or by jump_ui, and a third gives nothing.
        Run("touch " + Player + " ground", "key Space");
        Assert.Equal(6, Body().velocity.y, 3);
        Assert.Equal("4_jump/1", Find(Player).GetComponent<ui_animation>().img[0].name);
        // Setting the fall to -3 first shows that a jump sets 6 outright.
        Body().velocity = new Vector2(0, -3);
        Run("send jump_ui");
        Assert.Equal(6, Body().velocity.y, 3);
        Body().velocity = new Vector2(0, -3);
        Run("key Space");
        Assert.Equal(-3, Body().velocity.y);

        // Gliding starts the ps particles at once but holds the fall to -1 only after the ground
        // is left.
        Run("send openHX_ui", "wait 0.1");
        Assert.True(Find("ps").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(-3, Body().velocity.y);
        Run("leave " + Player + " ground", "wait 0.1");
        Assert.Equal(-1, Body().velocity.y);
        // After closeHX_ui the fall stays at -3 and the particles stop.
        Run("send closeHX_ui");
        Body().velocity = new Vector2(0, -3);
        Run("wait 0.1");
        Assert.Equal(-3, Body().velocity.y);
        Assert.False(Find("ps").GetComponent<ParticleSystem>().isPlaying);
        // A new landing gives the jumps back.
        Run("touch " + Player + " ground", "key Space");
        Assert.Equal(6, Body().velocity.y, 3);
    }

    [Fact]
    public void TheWorldScrollsAtTheSharedSpeedAndMakesSegmentsAndCards()
    {
        Play(1, false);
        Material bg = Find("bg").GetComponent<bg_move>().mat;
        GameObject segment = Find("segment(Clone)");
        float x = segment.transform.position.x, offset = bg.GetTextureOffset("_MainTex").x;
        // At speed 1 a segment moves 3 units and the bg texture offset 0.1 a second.
        Run("wait 1");
        Assert.Equal(x - 3, segment.transform.position.x, 2);
        Assert.Equal(offset + 0.1f, bg.GetTextureOffset("_MainTex").x, 2);
        // F2 sets speed 2, so the next second moves 6 units; F4 sets 0.
        Run("key F2", "wait 1");
        Assert.Equal(2, bg_move.time);
        Assert.Equal(x - 3 - 0.1f - 6, segment.transform.position.x, 1);
        Run("key F4", "wait 1");
        Assert.Equal(0, bg_move.time);
        Run("key F3");

        int segments = Engine.Roots.Count(g => g.name == "segment(Clone)");
        // The first touch of a segment makes one new segment and turns its collider off, so the
        // second touch adds none.
        Run("touch " + Player + " segment(Clone)", "touch " + Player + " segment(Clone)");
        Assert.Equal(segments + 1, Engine.Roots.Count(g => g.name == "segment(Clone)"));
        Assert.False(segment.GetComponent<Collider2D>().enabled);
        // Another segment follows within four seconds.
        Run("wait 4");
        Assert.Equal(segments + 2, Engine.Roots.Count(g => g.name == "segment(Clone)"));

        Run("wait 8");
        GameObject card = Find("kapai(Clone)");
        // A card that lands becomes a kinematic trigger parented to the segment, so it moves with
        // it.
        Run("touch kapai(Clone) segment(Clone)/ground");
        Assert.True(card.GetComponent<Collider2D>().isTrigger && card.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal("segment(Clone)", card.transform.parent.name);

        Run("wait 40");
        // The test turns a destroyed object, whose reference still stands, into a real null that
        // Assert.Null can see; after 40 seconds the first segment is gone.
        Assert.Null(segment ? segment : null);
    }

    [Fact]
    public void CoinsPayGoldAndEnergyAndAHiddenCoinOnlyEnergy()
    {
        player_move pm = Play(1, false);
        Coins(2);
        scene_main sm = Find("UI Root").GetComponent<scene_main>();
        // Two touches: the first pays 1 gold and 0.05 and hides the coin, the second pays only
        // 0.05.
        Assert.Equal(1, sm.gold);
        Assert.Equal("1", Find("gold_ui").GetComponent<UILabel>().text);
        Assert.Equal(0.1f, Fill(), 3);
        Assert.False(Find("coin0").GetComponent<Renderer>().enabled);
        float dis = sm.dis;
        Run("wait 1");
        // At speed 1 the distance grows 10 a second.
        Assert.Equal(dis + 10, sm.dis, 0);
    }

    [Fact]
    public void TheMagnetPullsCoinsAndABigCoinSticksAndPaysAFifth()
    {
        player_move pm = Play(1, false);
        pm.a_gold.SetActive(true);
        GameObject coin = Find("coin1");
        // Touching the magnet a_gold pulls coin1 to within half a unit in 0.5 seconds.
        Run("touch a_gold coin1", "wait 0.5");
        Assert.True(System.Math.Abs(coin.transform.position.x - pm.a_gold.transform.position.x) < 0.5f);

        pm.addGold(10);
        // With 10 gold, key D drops a big coin at ins_big_gold.
        Run("key D");
        GameObject big = Find("big_gold(Clone)");
        Assert.Equal(Find("ins_big_gold").transform.position, big.transform.position);
        Run("touch big_gold(Clone) segment(Clone)/ground");
        Assert.True(big.GetComponent<Collider2D>().isTrigger);
        Assert.Equal("segment(Clone)", big.transform.parent.name);
        // It sticks to the segment on landing, and picking it up pays a fifth of 10, so gold goes
        // to 12.
        Run("touch " + Player + " big_gold(Clone)");
        Assert.Equal(12, Find("UI Root").GetComponent<scene_main>().gold);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(8)]
    [InlineData(10)]
    [InlineData(11)]
    [InlineData(12)]
    public void AFullBarFiresTheOwnedItemCardAndSpendsIt(int card)
    {
        // 20 coins fill the bar and the 0.1 wait lets the owned dj card fire, which sets key card
        // + 24 to 0 and empties the bar.
        player_move pm = Play(5, false, "dj/" + card);
        Coins(20);
        Run("wait 0.1");
        Assert.Equal(0, PlayerPrefs.GetInt((card + 24).ToString()));
        Assert.Equal(0, Fill());
        Assert.Empty(pm.list);
        switch (card)
        {
            case 0: Assert.True(pm.ishudun && pm.hudun.activeSelf); break;
            case 1: Assert.True(pm.a_gold.activeSelf); break;
            case 2: Assert.NotNull(Find("big_gold(Clone)")); break;
            case 3: Assert.True(Body().isKinematic && bg_move.time == 3); break;
            case 4: Coins(1); Assert.Equal(11, pm.over_ui.gold); break;
            case 5: Assert.Equal(0.25f, pm.transform.localScale.x); break;
            case 8:
                Assert.True(player_move.ischangeSM);
                // Card 8's static ischangeSM must end, here 3.5 seconds after the death.
                Kill();
                Run("wait 3.5");
                Assert.False(player_move.ischangeSM);
                break;
            // Cards 10 and 11 both set ischangePX; 10 also hides crab0, and 11 turns the magnet
            // on.
            case 10: Assert.True(player_move.ischangePX && !Find("crab0").GetComponent<Renderer>().enabled); break;
            case 11: Assert.True(player_move.ischangePX && pm.a_gold.activeSelf); break;
            case 12:
                Assert.Equal(0.5f, Time.timeScale);
                // Card 12's half-speed time must end too, 7.5 seconds after the death.
                Kill();
                Run("wait 7.5");
                Assert.Equal(1, Time.timeScale);
                break;
        }
    }

    [Fact]
    public void LeavingARunEndsTheJellyfishCard()
    {
        Play(5, false, "dj/8");
        Coins(20);
        // Leaving by Pause and BackToMain must clear the static ischangeSM, which a scene load
        // alone keeps.
        Run("wait 0.1", "send Pause", "send BackToMain", "wait 0.1");
        Assert.False(player_move.ischangeSM);
    }

    [Fact]
    public void BoostsRestartTheBarAtAQuarterAndAddEnergyEachSecond()
    {
        Play(1, false, "zy/0", "zy/5");
        float fill = Fill();
        // With these boosts the bar gains 0.01 a second, 0.02 over two seconds.
        Run("wait 2");
        Assert.Equal(fill + 0.02f, Fill(), 3);
        Coins(20);
        // After the full bar fires it starts again at 0.25, not at 0.
        Run("wait 0.1");
        Assert.Equal(0.25f, Fill(), 3);
    }

    [Fact]
    public void AMonsterSpendsAShieldHitThenKills()
    {
        player_move pm = Play(1, false);
        // The first touch plays the shield's hundun animation, ishudun is still set and the player
        // lives on.
        Run("touch " + Player + " monster");
        Assert.True(pm.hudun.GetComponent<Animation>().IsPlaying("hundun"));
        Assert.True(pm.ishudun);
        Run("wait 4");
        Assert.NotNull(Find(Player));
        GameObject monster = Find("segment(Clone)").transform.Find("monster").gameObject;
        // The monster is turned back on so the same object can be touched again.
        monster.GetComponent<Collider2D>().enabled = true;
        monster.GetComponent<Renderer>().enabled = true;
        Run("touch " + Player + " monster");
        // The second touch plays player_dead and stops the world; 0.6 seconds later the player is
        // gone and over shows.
        Assert.True(pm.GetComponent<Animation>().IsPlaying("player_dead"));
        Assert.Equal(0, bg_move.time);
        Run("wait 0.6");
        Assert.Null(Find(Player));
        Assert.True(Find("over") != null);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void APickedCardGivesAHazard(int hazard)
    {
        player_move pm = Play(5, false);
        // Five coins and ten seconds bring a card onto a segment.
        Coins(5);
        Run("wait 10");
        GameObject card = Find("kapai(Clone)");
        Run("touch kapai(Clone) segment(Clone)/ground");
        // Picks the first seed in 0 to 999 whose System.Random draw in [0, 6) equals hazard, and
        // gives it to UnityEngine.Random before the card is touched.
        int seed = Enumerable.Range(0, 1000).First(s => new System.Random(s).Next(0, 6) == hazard);
        UnityEngine.Random.InitState(seed);
        Run("touch " + Player + " kapai(Clone)", "wait 0.1");
        Assert.Null(Find("kapai(Clone)"));
        switch (hazard)
        {
            case 0: Assert.Equal(2, bg_move.time); break;
            case 1: Assert.True(Find("heiying").GetComponent<Animation>().IsPlaying("heiying")); break;
            // After hazard 2 one coin leaves the bar at 0.05.
            case 2: Coins(1); Assert.Equal(0.05f, Fill(), 3); break;
            case 3: Assert.Equal(0, Find("fire_yu").GetComponent<fire_yu>().speed); break;
            case 4: Assert.Equal(0, bg_move.time); break;
            case 5:
                // Hazard 5 puts the jump and glide buttons on each other's side; they swap back
                // 9.5 seconds after the death.
                Assert.True(Find("jump_btn").transform.localPosition.x > 0 && Find("glide_btn").transform.localPosition.x < 0);
                Kill();
                Run("wait 9.5");
                Assert.True(Find("jump_btn").transform.localPosition.x < 0 && Find("glide_btn").transform.localPosition.x > 0);
                break;
        }
    }
}
