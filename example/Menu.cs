// Scene 1, the menu: its pages, dialogs, shop, gift box, collection and loadout lists, wired as the
// scripts look them up. Card texts are numbered placeholders. See README.md.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds the menu scene. Pages and dialogs other than jm1 and the shop start inactive but are
    /// already wired.
    /// </summary>
    static void Menu()
    {
        GameObject root = Obj("UI Root");
        main m = root.AddComponent<main>();
        m.jm1 = Obj("jm1", root).AddComponent<Animation>();
        m.esc = Obj("esc", root, active: false);
        m.guanyu = Obj("guanyu", root, active: false);
        m.yinyue = Sprite("yinyue", root, "yinyue");
        m.yinYueImg = Obj("yinYueImg", root);
        UISprite star = Sprite("texiao", root, "star0");
        star.atlas = new UIAtlas { spriteList = { "star0", "star1", "star2", "star3" } };
        ui_texiao texiao = star.gameObject.AddComponent<ui_texiao>();
        // Component.name renames the game object, so the texiao object becomes star.
        texiao.name = "star";
        texiao.speed = 0.1f;
        UISprite tip = Sprite("tip", root, "tip");
        // alpha's sprite is the UISprite on this same object.
        tip.gameObject.AddComponent<alpha>().sprite = tip;

        GameObject shezhi = m.shezhi = Obj("shezhi", root, active: false);
        // Of the two gou marks, only gou0 starts shown.
        m.gou = new[] { Obj("gou0", shezhi), Obj("gou1", shezhi, active: false) };
        m.musicSpOpen = Sprite("music_on", shezhi, "music_on");
        // The off sprites start hidden, while the on sprites start shown.
        m.musicSpClose = Sprite("music_off", shezhi, "music_off", false);
        m.soundSpOpen = Sprite("sound_on", shezhi, "sound_on");
        m.soundSpClose = Sprite("sound_off", shezhi, "sound_off", false);

        GameObject jm2 = Obj("jm2", root, active: false);
        jm2.AddComponent<Animation>();
        m.jm2_bg = Obj("jm2_bg", jm2).AddComponent<UITexture>();
        m.jm2_bg.gameObject.AddComponent<Animation>();
        m.jm2_yun = Obj("yun", jm2, active: false);
        m.jm2_choujiang = Obj("choujiang", jm2, active: false);

        m.jm2_chengjiu = Obj("chengjiu", jm2, active: false);
        Button_ui bar = Obj("Button_ui", m.jm2_chengjiu).AddComponent<Button_ui>();
        bar.btn = Enumerable.Range(1, 6).Select(i => Obj("btn" + i, bar.gameObject)).ToArray();
        // There are six buttons, btn1 to btn6, and six cd objects, of which only cd1 (i == 1)
        // starts active.
        bar.cd = Enumerable.Range(1, 6).Select(i => Obj("cd" + i, bar.gameObject, active: i == 1)).ToArray();

        m.jm2_lipinhe = Obj("lipinhe", jm2, active: false);
        li_wu_he gifts = Obj("li_wu_he", m.jm2_lipinhe).AddComponent<li_wu_he>();
        gifts.btns = Enumerable.Range(0, 3).Select(i => Sprite("tab" + i, gifts.gameObject, "tab" + i)).ToArray();
        // Each tab's li_wu_he_ gets its index, 0 to 2, matching panel0 to panel2 below, of which
        // only panel0 starts active.
        for (int i = 0; i < gifts.btns.Length; i++) gifts.btns[i].gameObject.AddComponent<li_wu_he_>().count = i;
        gifts.allbtn = Enumerable.Range(0, 3).Select(i => Obj("panel" + i, m.jm2_lipinhe, active: i == 0)).ToArray();

        m.jm2_shoucang = Obj("shoucang", jm2, active: false);
        shouCang sc = Obj("shouCang", m.jm2_shoucang).AddComponent<shouCang>();
        sc.samll = Obj("small", sc.gameObject);
        sc.big = Obj("big", sc.gameObject, active: false);
        sc.kapai = Sprite("card", sc.big, "0");
        sc.text = Label("text", sc.big, "");
        // Forty texts, card 0 to card 39.
        sc.s = Enumerable.Range(0, 40).Select(i => "card " + i).ToArray();
        // Eight slots, slot0 to slot7, show sprites 0 to 7; each slot's shouCang_ points back at
        // the one shouCang.
        m.sc_ui = Enumerable.Range(0, 8).Select(i => Sprite("slot" + i, sc.samll, i.ToString())).ToArray();
        foreach (UISprite slot in m.sc_ui) slot.gameObject.AddComponent<shouCang_>().sc = sc;

        GameObject prefabs = Obj("prefabs", active: false);
        // The item template sits under the inactive prefabs root, with a hidden highlight and a
        // count label as its children.
        UISprite item = Sprite("item", prefabs, "");
        item.gameObject.AddComponent<xuanzhe_>();
        Obj("highlight", item.gameObject, active: false);
        Label("count", item.gameObject, "");

        // One player_inspector is shared by all six lists.
        player_inspector pi = Obj("player_inspector").AddComponent<player_inspector>();
        GameObject jm3 = Obj("jm3", root, active: false);
        m.jm3 = jm3.AddComponent<Animation>();
        // The lists stand at y 200 down to -300 in steps of 100; only dj and zy get multi-select
        // through xuanzhe.isduoxuan.
        m.iijs = Items<ins_items_js>("js", jm3, 200, false, item.gameObject, pi);
        m.iizq = Items<ins_items_zq>("zq", jm3, 100, false, item.gameObject, pi);
        m.iicw = Items<ins_items_cw>("cw", jm3, 0, false, item.gameObject, pi);
        m.iidj = Items<ins_items_dj>("dj", jm3, -100, true, item.gameObject, pi);
        m.iizy = Items<ins_items_zy>("zy", jm3, -200, true, item.gameObject, pi);
        m.iicj = Items<ins_items_cj>("cj", jm3, -300, false, item.gameObject, pi);

        maneyContrl shop = Obj("shop", root).AddComponent<maneyContrl>();
        shop.jinbi = Label("jinbi", shop.gameObject, "0");
        shop.huanneng = Label("huanneng", shop.gameObject, "0");
        shop.chenggongPane = Obj("chenggong", shop.gameObject, active: false);
        shop.shibaiPane = Obj("shibai", shop.gameObject, active: false);

        GameObject sound = Obj("SoundControl");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundControl>().audios = new[] { new AudioClip { name = "sound1" }, new AudioClip { name = "sound2" } };
        GameObject hit = Obj("hit", root);
        // hitAudio is the AudioSource on the same hit object.
        hit.AddComponent<HitMusic>().hitAudio = hit.AddComponent<AudioSource>();
    }

    /// <summary>One loadout list: its script with the item prefab and the card stock, and its xuanzhe.</summary>
    static T Items<T>(string name, GameObject parent, float y, bool multi, GameObject item, player_inspector pi) where T : MonoBehaviour, new()
    {
        GameObject list = Obj(name, parent, 0, y);
        list.AddComponent<xuanzhe>().isduoxuan = multi;
        T items = list.AddComponent<T>();
        // xuanzhe is added before T on the same object, then T's fields item and player_ins are
        // set by reflection, so T must declare both as public fields; if either is missing,
        // GetField gives null and SetValue throws.
        typeof(T).GetField("item").SetValue(items, item);
        typeof(T).GetField("player_ins").SetValue(items, pi);
        return items;
    }

    static UISprite Sprite(string name, GameObject parent, string spriteName, bool active = true)
    {
        // active is passed on to Obj, so a sprite can start hidden.
        UISprite s = Obj(name, parent, active: active).AddComponent<UISprite>();
        s.spriteName = spriteName;
        return s;
    }

    static UILabel Label(string name, GameObject parent, string text)
    {
        UILabel l = Obj(name, parent).AddComponent<UILabel>();
        l.text = text;
        return l;
    }
}
