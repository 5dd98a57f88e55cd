// Scenes 2 to 5, the levels (one layout; scene 5 adds the quiz): cameras, the UI with scene_main,
// the ground, the spawner and the player prefab, the moving world and its prefabs, wired as the
// scripts look them up. Sprites are blank placeholders; quiz rows are numbered placeholders.
// See README.md.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds one level scene; quiz true adds the timer and the hidden question panel. Templates
    /// for run-time copies go under the inactive prefabs root, and everything else is live.
    /// </summary>
    static void Level(bool quiz)
    {
        Camera cam = Obj("Main Camera").AddComponent<Camera>();
        // The MainCamera tag is what tag lookups and Unity's Camera.main find.
        cam.gameObject.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        Camera uiCam = Obj("UI Camera").AddComponent<Camera>();
        uiCam.orthographicSize = 1;
        // Created inactive, so scripts on the templates under it never run; an Instantiate copy
        // has no parent, so it is live.
        GameObject prefabs = Obj("prefabs", active: false);

        GameObject ui = Obj("UI Root");
        scene_main sm = ui.AddComponent<scene_main>();
        UILabel dis = Label("dis_ui", ui, "0"), gold = Label("gold_ui", ui, "0");
        UISprite energy = Sprite("energy", ui, "energy");
        // The energy bar starts empty.
        energy.fillAmount = 0;
        UIAnchor jump = Obj("jump_btn", ui).AddComponent<UIAnchor>();
        jump.relativeOffset = new Vector2(0.1f, 0.14f);
        UIAnchor glide = Obj("glide_btn", ui).AddComponent<UIAnchor>();
        glide.side = UIAnchor.Side.BottomRight;
        // This is jump_btn's x offset with its sign flipped, taken from the bottom-right side.
        glide.relativeOffset = new Vector2(-0.1f, 0.14f);
        sm.over_ui = Obj("over", ui, active: false);
        GameObject summary = Obj("summary", sm.over_ui);
        sm.score_ui = Label("score", summary, "");
        sm.dis_ui = Label("dis", summary, "");
        sm.gold_ui = Label("gold", summary, "");
        sm.honor_ui = Label("honor", summary, "");
        // yuan is itself active but sits under revive, which is created inactive, so yuan stays
        // hidden until revive is shown.
        sm.yuan = Sprite("yuan", Obj("revive", sm.over_ui, active: false), "yuan");
        sm.pause_ui = Obj("pause", ui, active: false);
        Obj("paused", sm.pause_ui);
        sm.time_ui = Label("countdown", Obj("counting", sm.pause_ui, active: false), "");
        GameObject warning = Obj("warning", ui, active: false);
        if (quiz)
        {
            ui.AddComponent<TK_time>().time_ui = Label("tk_time", ui, "120");
            // Chained assignment: the load_timu on the hidden timu_panel goes into the timu
            // script's ltm and into the local ltm.
            load_timu ltm = ui.AddComponent<timu>().ltm = Obj("timu_panel", ui, active: false).AddComponent<load_timu>();
            ltm.lable = Label("question", ltm.gameObject, "");
            ltm.lable1 = Label("answerA", ltm.gameObject, "");
            ltm.lable2 = Label("answerB", ltm.gameObject, "");
            ltm.lable3 = Label("answerC", ltm.gameObject, "");
            // Five rows each, with matching indices: row 2 is question 2, A 2, B 2 and C 2.
            ltm.s = Rows("question ");
            ltm.s1 = Rows("A ");
            ltm.s2 = Rows("B ");
            ltm.s3 = Rows("C ");
        }

        // Speed 0.1 is positive, so Scroll leaves ismove off for the background.
        Scroll(Obj("bg"), 0.1f).mat = new Material { name = "bg" };
        UV_animation uv = Rend(Obj("uv_effect", null, 0, 2)).gameObject.AddComponent<UV_animation>();
        uv.width = 4;
        uv.hight = 2;
        UIViewport viewport = Obj("Viewport Camera").AddComponent<Camera>().gameObject.AddComponent<UIViewport>();
        viewport.topLeft = Obj("topLeft", null, -4, 3).transform;
        viewport.bottomRight = Obj("bottomRight", null, 4, -1).transform;
        heiying hy = Obj("heiying").AddComponent<heiying>();
        hy.gameObject.AddComponent<Animation>();
        fire_yu fy = Obj("fire_yu", null, 9, 0).AddComponent<fire_yu>();
        fy.ui = warning.transform;
        fy.c = cam;
        fy.c1 = uiCam;
        fy.yu = Monster("yu", prefabs);
        Scroll(fy.yu, -8);
        ins_big_gold ibg = Obj("ins_big_gold", null, 5, 5).AddComponent<ins_big_gold>();
        ibg.gold = Body("big_gold", prefabs);
        ibg.gold.AddComponent<big_gold>();
        ins_kapai cards = Obj("ins_kapai", null, 8, 5).AddComponent<ins_kapai>();
        cards.kapai = Body("kapai", prefabs);
        cards.kapai.tag = "kapai";
        cards.kapai.AddComponent<kapai>();

        // Two segment templates, each given the other's object, so they refer to each other;
        // ins_dx gets the first.
        ins_dx1 segment = Segment(prefabs), other = Segment(prefabs);
        segment.dx = other.gameObject;
        other.dx = segment.gameObject;
        ins_dx dx = Obj("ins_dx", null, 14, -6).AddComponent<ins_dx>();
        dx.dx = segment.gameObject;
        dx.speed = 4;

        // These boxes are solid, so against the player's solid box they give collision enter and
        // exit, not trigger enter.
        Box(Obj("ground", null, 0, -3), 20, 1, false);
        Box(Obj("cao", null, -3, -2), 2, 1, false);
        // Chained assignment: the spawner also goes into scene_main's ip.
        ins_player ip = sm.ip = Obj("ins_player", null, -3, 4).AddComponent<ins_player>();
        ip.main_ui = sm;
        ip.hy = hy;
        ip.fy = fy;
        ip.csm = Obj("csm").transform;
        ip.csm.gameObject.AddComponent<Animation>();
        ip.player = Player(prefabs, sm, dis, gold, energy, jump, glide, ibg, hy, fy);
    }

    static GameObject Player(GameObject prefabs, scene_main sm, UILabel dis, UILabel gold, UISprite energy,
        UIAnchor jump, UIAnchor glide, ins_big_gold ibg, heiying hy, fire_yu fy)
    {
        GameObject p = Obj("player", prefabs);
        p.tag = "Player";
        // Scale 0.5 also shrinks every child, because a child inherits its parent's scale.
        p.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        Frames(p, "player_");
        p.AddComponent<Rigidbody2D>();
        Box(p, 1, 2, false);
        p.AddComponent<Animation>();
        player_move pm = p.AddComponent<player_move>();
        pm.jump_speed = 300;
        pm.dis_ui = dis;
        pm.gold_ui = gold;
        pm.slider = energy;
        pm.over_ui = sm;
        pm.ibg = ibg;
        pm.anchor1 = jump;
        pm.anchor2 = glide;
        pm.heiying = hy.gameObject;
        pm.fy = fy;
        pm.ps = Obj("ps", p).AddComponent<ParticleSystem>();
        Rend(Obj("js", p, active: false));
        ins_chongwu pets = Obj("cw_pos", p, -2, 1, false).AddComponent<ins_chongwu>();
        // The pet templates pet0 and pet1 go under prefabs, not under the player.
        pets.cw = Enumerable.Range(0, 2).Select(i => Rend(Obj("pet" + i, prefabs)).gameObject).ToArray();
        foreach (GameObject pet in pets.cw) pet.AddComponent<follow_player>();
        pm.hudun = Obj("hudun", p, active: false);
        pm.hudun.AddComponent<Animation>();
        // The frames run from hudun_run1 to hudun_run4 and from hudun_jump1 to hudun_jump4, with
        // 是否只播放一次 set.
        Frames(Obj("hudun_anim", pm.hudun), "hudun_").是否只播放一次 = true;
        pm.a_gold = Obj("a_gold", p, active: false);
        pm.a_gold.AddComponent<absorb_gold>();
        // A 10 by 10 trigger, far wider than the player's own 1 by 2 box.
        Box(pm.a_gold, 10, 10, true);
        return p;
    }

    /// <summary>A ground segment with jellyfish, crabs, coins and a monster; it makes the next on the player's touch.</summary>
    static ins_dx1 Segment(GameObject prefabs)
    {
        GameObject segment = Obj("segment", prefabs);
        ins_dx1 next = segment.AddComponent<ins_dx1>();
        segment.tag = "scene";
        // Scroll -3 turns ismove on, and the tall 1 by 10 trigger below gets the player's trigger
        // enter.
        Scroll(segment, -3);
        Box(segment, 1, 10, true);
        // x 12 is the right end of the segment's ground: that box is centred at 6 and is 12 wide,
        // so it spans 0 to 12.
        next.pos = Obj("pos", segment, 12, 0).transform;
        Box(Obj("ground", segment, 6, 2), 12, 1, false);
        // Jellyfish sit at x 3 and 7 (3 + 4i); the materials below are in the order on, then off.
        next.水母 = Enumerable.Range(0, 2).Select(i => Rend(Obj("shuimu" + i, segment, 3 + 4 * i, 5))).ToArray();
        next.mat = new[] { new Material { name = "shuimu_on" }, new Material { name = "shuimu_off" } };
        next.pangxie = Obj("pangxie", segment).transform;
        // Crabs sit at x 2, 6 and 10.
        for (int i = 0; i < 3; i++) Rend(Obj("crab" + i, next.pangxie.gameObject, 2 + 4 * i, 3));
        next.gold = Obj("coins", segment).transform;
        // Coins sit at x 2 to 10 in steps of 2, each tagged gold and given a 1 by 1 trigger.
        for (int i = 0; i < 5; i++)
        {
            GameObject coin = Obj("coin" + i, next.gold.gameObject, 2 + 2 * i, 4);
            coin.tag = "gold";
            coin.AddComponent<gold>();
            Rend(coin);
            Box(coin, 1, 1, true);
        }
        Monster("monster", segment).transform.localPosition = new Vector3(9, 3, 0);
        return next;
    }

    /// <summary>A sprite animation with placeholder run, jump and idle frames.</summary>
    static ui_animation Frames(GameObject g, string prefix)
    {
        Rend(g);
        ui_animation a = g.AddComponent<ui_animation>();
        // img and img2 share one array, so changing an element through one changes the other;
        // Range(1, 4) yields frames 1 to 4, for example player_run1 to player_run4.
        a.img = a.img2 = Enumerable.Range(1, 4).Select(i => new Sprite { name = prefix + "run" + i }).ToArray();
        a.img1 = Enumerable.Range(1, 4).Select(i => new Sprite { name = prefix + "jump" + i }).ToArray();
        return a;
    }

    static GameObject Monster(string name, GameObject parent)
    {
        GameObject g = Obj(name, parent);
        // Unlike Body, a monster gets a trigger box and no Rigidbody2D.
        g.AddComponent<monster>();
        Rend(g);
        Box(g, 1, 1, true);
        return g;
    }

    /// <summary>A falling prefab: renderer, body and a solid box.</summary>
    static GameObject Body(string name, GameObject parent)
    {
        GameObject g = Obj(name, parent);
        Rend(g);
        g.AddComponent<Rigidbody2D>();
        Box(g, 1, 1, false);
        return g;
    }

    static bg_move Scroll(GameObject g, float speed)
    {
        bg_move m = g.AddComponent<bg_move>();
        m.speed = speed;
        // Only a negative speed turns ismove on: -3 and -8 do, while 0.1 and 0 do not.
        m.ismove = speed < 0;
        return m;
    }

    static SpriteRenderer Rend(GameObject g)
    {
        SpriteRenderer r = g.AddComponent<SpriteRenderer>();
        // Each renderer gets a new material, named after the object's name at this moment.
        r.material = new Material { name = g.name };
        return r;
    }

    static void Box(GameObject g, float w, float h, bool trigger)
    {
        BoxCollider2D b = g.AddComponent<BoxCollider2D>();
        b.size = new Vector2(w, h);
        b.isTrigger = trigger;
    }

    static string[] Rows(string prefix)
    {
        // Indices 0 to 4 follow the prefix and its space, so "A " gives A 0 to A 4.
        return Enumerable.Range(0, 5).Select(i => prefix + i).ToArray();
    }
}
