/*
 * Runs the player in a side-scrolling run. Awake picks sprite sets and the collider offset from
 * player_inspector flags and lists the set dj indices. Start plays the intro, and Update handles
 * jumps, distance, energy and the effect roll that fires when the energy bar fills. Energy comes
 * from gold triggers and, with zy[5], from time. Many effects change the static bg_move.time, a
 * multiplier read by distance, ui_animation and timu, and undo it in timed coroutines. A hit goes
 * through dead(), which spends hudun_count while ishudun is set before ToDead ends the run through
 * over_ui.
 */
using UnityEngine;
using System.Collections;

public class player_move : MonoBehaviour {

    /// <summary>
    /// Force passed to AddForce on each jump. Velocity is zeroed first, so every jump rises the
    /// same height however fast the player was falling.
    /// </summary>
    public int jump_speed;

    ui_animation ui_a;
    Rigidbody2D rigidbody2d;
    Vector2 v;
    /// <summary>
    /// Jumps left. It is set to 2 on any collision and cut to 1 when contact ends without a jump.
    /// Each press lowers it by one, so it can go below zero.
    /// </summary>
    int jump_count;
    /// <summary>
    /// True from a collision enter until its exit. Together with istouch it decides the slow fall
    /// in Update.
    /// </summary>
    bool iscanHX;
    /// <summary>
    /// Set by openHX_ui and cleared by closeHX_ui, together with starting and stopping the particle
    /// system ps.
    /// </summary>
    bool istouch;
    [HideInInspector]
    public bool ishudun;//判断是不是还有护盾
    public ParticleSystem ps;
    public GameObject hudun;
    public GameObject a_gold;
    public GameObject heiying;
    public  fire_yu fy;

    /// <summary>
    /// Holds boxed dj indices from 0 to 12 whose flag was set. Update draws and removes one each
    /// time the bar fills, so each is used at most once per run.
    /// </summary>
    public ArrayList list = new ArrayList();

    /// <summary>
    /// Number of hits dead() absorbs while ishudun is set. It is 100 at start and after openHuDun,
    /// and 1 in closeHuDun.
    /// </summary>
    int hudun_count;
    public UILabel dis_ui;
    public UILabel gold_ui;
    /// <summary>
    /// slider.fillAmount is energy times 0.005, so 200 energy fills the bar; for example, 20 gold
    /// triggers at 10 each.
    /// </summary>
    float energy;
    public UISprite slider;
    public scene_main over_ui;
    public ins_big_gold ibg;
    /// <summary>
    /// Set after the intro delay. Update then walks the player right until x reaches -1.5.
    /// </summary>
    bool isfirst;
    /// <summary>
    /// Seconds since the last zy[5] energy tick.
    /// </summary>
    float dt;
    /// <summary>
    /// During the four seconds of changeGold, each gold trigger adds 10 extra gold and each zy[5]
    /// tick adds 2.
    /// </summary>
    bool ischange_gold;
    /// <summary>
    /// Dash state. cc_time counts the seconds of the current dash, and Update ends the dash once it
    /// passes 4.
    /// </summary>
    bool ischong_ci;
    float cc_time;

    /// <summary>
    /// Both anchors are mirrored by XuanYun and mirrored back by yedXuanYun.
    /// </summary>
    public UIAnchor anchor1;
    public UIAnchor anchor2;

    
    void Awake()
    {
        ui_a = GetComponent<ui_animation>();
        rigidbody2d = GetComponent<Rigidbody2D>();

        // Each set flag loads its run frames into img and img2 and its jump frames into img1. The
        // blocks run in order, so if several flags are set the last one wins; a zq block runs
        // after all js blocks.
        if (player_inspector.js[0])
        {
            Sprite[] sprites = new Sprite[8];
            for (int i = 0; i < 8; i++)
            {
                // Paths are a folder plus a frame number starting at 1, for example 1_run/1 to
                // 1_run/8. A missing asset leaves a null slot.
                sprites[i] = Resources.Load<Sprite>("1_run/" + (i + 1).ToString());
            }
            Sprite[] sprites1 = new Sprite[7];
            for (int i = 0; i < 7; i++)
            {
                sprites1[i] = Resources.Load<Sprite>("1_jump/" + (i + 1).ToString());
            }
            ui_a.img = sprites;
            ui_a.img1 = sprites1;
            ui_a.img2 = sprites;
            GetComponent<BoxCollider2D>().offset = new Vector2(1f, -0.53f);
            // The js child gets the first jump frame and its own offset. Start shows it only when
            // a zq flag is set.
            transform.Find("js").GetComponent<SpriteRenderer>().sprite = sprites1[0];
            transform.Find("js").localPosition = new Vector3(0.365f, -0.428f, 0);
        }
        if (player_inspector.js[1])
        {
            Sprite[] sprites = new Sprite[8];
            for (int i = 0; i < 8; i++)
            {
                sprites[i] = Resources.Load<Sprite>("2_run/" + (i + 1).ToString());
            }
            Sprite[] sprites1 = new Sprite[8];
            for (int i = 0; i < 8; i++)
            {
                sprites1[i] = Resources.Load<Sprite>("2_jump/" + (i + 1).ToString());
            }
            ui_a.img = sprites;
            ui_a.img1 = sprites1;
            ui_a.img2 = sprites;
            GetComponent<BoxCollider2D>().offset = new Vector2(-0.24f, -0.53f);
            transform.Find("js").GetComponent<SpriteRenderer>().sprite = sprites1[0];
            transform.Find("js").localPosition = new Vector3(0.89f, -0.311f, 0);
        }
        if (player_inspector.js[2])
        {
            Sprite[] sprites = new Sprite[5];
            for (int i = 0; i < 5; i++)
            {
                sprites[i] = Resources.Load<Sprite>("3_run/" + (i + 1).ToString());
            }
            Sprite[] sprites1 = new Sprite[5];
            for (int i = 0; i < 5; i++)
            {
                sprites1[i] = Resources.Load<Sprite>("3_jump/" + (i + 1).ToString());
            }
            ui_a.img = sprites;
            ui_a.img1 = sprites1;
            ui_a.img2 = sprites;
            GetComponent<BoxCollider2D>().offset = new Vector2(1f, -0.53f);
            transform.Find("js").GetComponent<SpriteRenderer>().sprite = sprites1[0];
            transform.Find("js").localPosition = new Vector3(0.42f, -0.201f, 0);
        }

        if (player_inspector.zq[0])
        {
            Sprite[] sprites = new Sprite[10];
            for (int i = 0; i < 10; i++)
            {
                sprites[i] = Resources.Load<Sprite>("4_run/" + (i + 1).ToString());
            }
            Sprite[] sprites1 = new Sprite[5];
            for (int i = 0; i < 5; i++)
            {
                sprites1[i] = Resources.Load<Sprite>("4_jump/" + (i + 1).ToString());
            }
            ui_a.img = sprites;
            ui_a.img1 = sprites1;
            ui_a.img2 = sprites;
            GetComponent<BoxCollider2D>().offset = new Vector2(1f, -0.53f);
        }
        if (player_inspector.zq[1])
        {
            // zq[1] and zq[2] load the same single frame 5/1 into all three arrays, so the
            // animation shows one still image.
            Sprite[] sprites = new Sprite[1];
            for (int i = 0; i < 1; i++)
            {
                sprites[i] = Resources.Load<Sprite>("5/" + (i + 1).ToString());
            }
            ui_a.img = sprites;
            ui_a.img1 = sprites;
            ui_a.img2 = sprites;
            GetComponent<BoxCollider2D>().offset = new Vector2(1f, -0.53f);
        }
        if (player_inspector.zq[2])
        {
            Sprite[] sprites = new Sprite[1];
            for (int i = 0; i < 1; i++)
            {
                sprites[i] = Resources.Load<Sprite>("5/" + (i + 1).ToString());
            }
            ui_a.img = sprites;
            ui_a.img1 = sprites;
            ui_a.img2 = sprites;
            GetComponent<BoxCollider2D>().offset = new Vector2(1f, -0.53f);
        }

        for (int i = 0; i<13; i++)
        {
            if (player_inspector.dj[i])
            {
                list.Add(i);
            }
        }
    }

    /// <summary>
    /// Runs as a coroutine. Scrolling stops for one second while player_start plays, then the
    /// player walks in and extras are shown. ishudun holds from the first frame, and three seconds
    /// after the walk-in starts, closeHuDun ends it.
    /// </summary>
    IEnumerator Start()
    {
        GetComponent<Animation>().Play("player_start");
        bg_move.time = 0;
        ishudun = true;
        hudun_count = 100;
        yield return new WaitForSeconds(1);
        bg_move.time = 1;
        isfirst = true;
        hudun.SetActive(true);

        if (player_inspector.zq[0]||player_inspector.zq[1]||player_inspector.zq[2])
        {
            transform.Find("js").gameObject.SetActive(true);
        }
        if (player_inspector.cw[0] || player_inspector.cw[1])
        {
            transform.Find("cw_pos").gameObject.SetActive(true);
        }

        yield return new WaitForSeconds(3);
        closeHuDun();
    }

    /// <summary>
    /// Drops the count to one so that the dead() call below takes it to zero and hides hudun. This
    /// holds only while ishudun is still set; otherwise dead() goes straight to ToDead.
    /// </summary>
    void closeHuDun()
    {
        hudun_count = 1;
        dead();
    }


    void Update()
    {

        // Key D calls insBigGold directly, without going through the energy bar.
        if (Input.GetKeyDown(KeyCode.D)) {
            insBigGold();
        }



        if (isfirst) {
            if (transform.position.x < -1.5f)
            {
                transform.Translate(transform.right * Time.deltaTime);
            }
            else {
                isfirst = false;
            }
        }
        // Same logic as jump_ui. A press always uses up a count, even when none are left.
        if (Input.GetKeyDown(KeyCode.Space)) {
            if (jump_count > 0) {
                rigidbody2d.velocity = Vector2.zero;
                rigidbody2d.AddForce(transform.up * jump_speed);
                ui_a.jumpStart();
            }
            jump_count--;
        }
        // Falling while istouch is on and no collision is in contact replaces the velocity with
        // (0, -1) every frame. The result is a steady slow descent with no horizontal drift.
        if (rigidbody2d.velocity.y < 0 && !iscanHX && istouch)
        {
			rigidbody2d.velocity = new Vector2(0,-1);
        }

        // At bg_move.time 1, distance grows by 10 per second; at 0 it stops, and at 2 it doubles.
        over_ui.dis += bg_move.time * Time.deltaTime * 10;

        // With zy[5], energy gains 2 each full second, 0.01 of the bar, so from empty this alone
        // fills the bar in 100 seconds.
        if (player_inspector.zy[5])
        {
            dt += Time.deltaTime;
			if (dt > 1) {
				energy += 2;
				slider.fillAmount = energy * 0.005f;
				if (ischange_gold) {
					over_ui.gold += 2;
				}
				dt = 0;
			}
		}

        dis_ui.text = ((int)over_ui.dis).ToString();

        // A full bar fires one effect: a random remaining dj index if any are left, otherwise one
        // of six random events, the same table a kapai pickup uses.
        if (slider.fillAmount >= 1)
        {
            if (list.Count > 0) {
               
                // Random.Range with ints excludes the upper bound, so i is always a valid index
                // into list.
                int i = Random.Range(0, list.Count);
                int count = (int)list[i];
                            // Values 6 and 7 match no case. No effect runs, but the entry is still
                            // removed and its stored count is still lowered.
                            switch (count)
                {
                    case 0:
                        openHuDun();
                        break;
                    case 1:
                        AbsorbGold();
                        break;
                    case 2:
                        insBigGold();
                        break;
                    case 3:
                        ChongCi();
                        break;
                    case 4:
                        changeGold();
                        break;
                    case 5:
                        changeSmall();
                        break;
                    case 8:
                        changeShuiMu();
                        break;
                    case 9:
                        changeShuiMu_();
                        break;
                    case 10:
                        changePangXie();
                        break;
                    case 11:
                        changePangXie_();
                        break;
                    case 12:
                        changeTime();
                        break;

                }
                // Remove drops the first equal boxed value. The indices are unique, so exactly the
                // drawn entry is removed.
                list.Remove(list[i]);
                // A dj item's stored count uses the key index plus 24 and drops by one per use;
                // for example, index 3 uses key 27.
                PlayerPrefs.SetInt((count + 24).ToString(), PlayerPrefs.GetInt((count + 24).ToString()) - 1);
            }
            else
            {
                switch (Random.Range(0, 6))
                {
                    case 0:
                        addSpeed();
                        break;
                    case 1:
                        addHei();
                        break;
                    case 2:
                        clearEnergy();
                        break;
                    case 3:
                        addFireYu();
                        break;
                    case 4:
                        bingdong();
                        break;
                    case 5:
                        XuanYun();
                        break;
                }
            }
  
            // The bar restarts at 50 energy, a quarter full, with zy[0], and empty otherwise.
            if (player_inspector.zy[0])
            {
                energy = 50;

            }
            else
            {
                energy = 0;
            }
                slider.fillAmount = energy * 0.005f;
        }
        // Falling below y -5 or left of x -10 ends the run at once, with no death animation. With
        // main.istiankong set, ip.fireHit is called instead of showing the game-over panel.
        if (transform.position.y < -5 || transform.position.x < -10)
        {
            if (main.istiankong)
            {
                over_ui.ip.fireHit();
            }
            else
            {
                over_ui.Over((int)over_ui.dis, over_ui.gold);
                bg_move.time = 0;
            }
            Destroy(gameObject);
        }

        // Each frame the player eases toward (0, 3, 0). After four seconds, physics, one jump and
        // normal scroll speed come back.
        if (ischong_ci) {
            cc_time += Time.deltaTime;
            transform.position = Vector3.Lerp(transform.position, new Vector3(0, 3, 0), Time.deltaTime * 2);
            if (cc_time > 4) {
                jump_count = 1;
                rigidbody2d.isKinematic = false;
                bg_move.time = 1;
                ischong_ci = false;
            }

        }
    }
    /// <summary>
    /// Keeps ishudun on for five seconds with up to 100 hits absorbed. If it is called again, the
    /// first timer to finish still clears it.
    /// </summary>
    void openHuDun()
    {
        hudun.SetActive(true);
        ishudun = true;
        hudun_count = 100;
        StartCoroutine(yedHuDun());
    }
    IEnumerator yedHuDun() {
        yield return new WaitForSeconds(5);
        ishudun = false;
        hudun.SetActive(false);
    }


    /// <summary>
    /// Static, so code outside this class can read it. It is true during changeShuiMu's four
    /// seconds and is also reset by scene_main.BackToMain.
    /// </summary>
    public static bool ischangeSM;
    /// <summary>
    /// Shows a_gold for five seconds.
    /// </summary>
    void AbsorbGold()
    {
        a_gold.SetActive(true);
        StartCoroutine(yedGold());
    }
    IEnumerator yedGold() {
        yield return new WaitForSeconds(5);
        a_gold.SetActive(false);
    }

    /// <summary>
    /// Calls changeShuiMu1 on the ins_dx1 of every object tagged scene, and changeShuiMu2 on the
    /// same tag four seconds later. Each such object is expected to carry an ins_dx1.
    /// </summary>
    void changeShuiMu() {
        ischangeSM = true;
        GameObject[] gs = GameObject.FindGameObjectsWithTag("scene");
        for (int i = 0; i < gs.Length; i++)
        {
            ins_dx1 ins = gs[i].GetComponent<ins_dx1>();
            ins.changeShuiMu1();
        }
        // Run on scene_main, so a death within the four seconds still ends the change.
        over_ui.StartCoroutine(yedShuiMu());
    }
    IEnumerator yedShuiMu() {
        yield return new WaitForSeconds(4);
        GameObject[] gs = GameObject.FindGameObjectsWithTag("scene");
        for (int i = 0; i < gs.Length; i++)
        {
            ins_dx1 ins = gs[i].GetComponent<ins_dx1>();
            ins.changeShuiMu2();
        }
        ischangeSM = false;
    }
    /// <summary>
    /// Draws a value from 0 to 8. Values 0 to 5 run one of six effects and 6 to 8 run none, so
    /// about a third of calls do nothing.
    /// </summary>
    void changeShuiMu_() {
        
        switch (Random.Range(0, 9))
        {
            case 0:
                changePangXie();
                break;
            case 1:
                changePangXie_();
                break;
            case 2:
                changeShuiMu();
                break;
            case 3:
                addFireYu();
                break;
            case 4:
                bingdong();
                break;
            case 5:
                XuanYun();
                break;
        }
    }
    /// <summary>
    /// Static; set to true when changePangXie runs.
    /// </summary>
    public static bool ischangePX;
    void changePangXie() {
        ischangePX = true;
        GameObject[] gs = GameObject.FindGameObjectsWithTag("scene");
        for (int i = 0; i < gs.Length; i++)
        {
            ins_dx1 ins = gs[i].GetComponent<ins_dx1>();
            ins.changePangXie1();
        }
    }
    void changePangXie_() {
        changePangXie();
        AbsorbGold();
    }
    void insBigGold() {
        ibg.Ins();
    }
    /// <summary>
    /// For four seconds, gold triggers add 10 extra gold and zy[5] ticks add 2.
    /// </summary>
    void changeGold() {
        ischange_gold = true;
        StartCoroutine(yedChangeGold());
    }
    IEnumerator yedChangeGold() {
        yield return new WaitForSeconds(4);
        ischange_gold = false;
    }

    /// <summary>
    /// Sets the scale to 0.25 for five seconds, then to 0.5 whatever it was before.
    /// </summary>
    void changeSmall() {
        transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
        StartCoroutine(yedChangeSmall());
    }
    IEnumerator yedChangeSmall() {
        yield return new WaitForSeconds(5);
        transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
    }

    void changeTime() {
        Time.timeScale = 0.5f;
        // Run on scene_main, so a death within the four seconds still restores the time scale.
        over_ui.StartCoroutine(yedTime());
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so at half speed these four seconds take about eight real
    /// seconds.
    /// </summary>
    IEnumerator yedTime() {
        yield return new WaitForSeconds(4);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Makes the body kinematic so gravity and collisions stop moving it while Update lerps it.
    /// Update restores physics after four seconds.
    /// </summary>
    void ChongCi() {
        rigidbody2d.isKinematic = true;
        ischong_ci = true;
        cc_time = 0;
        StartCoroutine(yedChongCi());
    }
    /// <summary>
    /// Scrolling runs at 3, then at 1.5 after two seconds. The later steps act only if a dash is
    /// still active at that point, because Update or ToDead clears ischong_ci.
    /// </summary>
    IEnumerator yedChongCi() {
        bg_move.time = 3;
        yield return new WaitForSeconds(2);
        bg_move.time = 1.5f;
        yield return new WaitForSeconds(2);
        if (ischong_ci)
        {
            bg_move.time = 3;
        }
        yield return new WaitForSeconds(3);
        if (ischong_ci) {
            bg_move.time = 1.5f;
        }
    }

    /// <summary>
    /// Adds a fifth of the current gold, truncated: 50 becomes 60, while 4 stays 4.
    /// </summary>
    public void DoubleGold()
    {
        over_ui.gold += (int)(over_ui.gold * 0.2f);
        gold_ui.text = over_ui.gold.ToString();
    }


    /// <summary>
    /// While ishudun is set, each hit takes one from hudun_count and replays the hundun animation.
    /// At zero, hudun hides and the next hit calls ToDead.
    /// </summary>
    public void dead()
    {

        if (ishudun)
        {
            hudun_count--;
            if (hudun_count <= 0)
            {
                hudun.SetActive(false);
                ishudun = false;
            }
            else
            {
                hudun.GetComponent<Animation>().Stop();
                hudun.GetComponent<Animation>().Play("hundun");
                hudun.transform.GetChild(0).GetComponent<ui_animation>().play();
            }
        }
        else
        {
            ToDead();
        }
    }



    /// <summary>
    /// The half-second wait lets player_dead play before the run ends and the object is destroyed.
    /// </summary>
    IEnumerator yed_dead() {
        yield return new WaitForSeconds(0.5f);
        if (main.istiankong)
        {
            over_ui.ip.fireHit();
        }
        else
        {
            over_ui.Over((int)over_ui.dis, over_ui.gold);
        }
        Destroy(gameObject);
    }
    /// <summary>
    /// Stops scrolling and any dash, and makes the body kinematic so it no longer falls or collides
    /// while the animation plays.
    /// </summary>
    public void ToDead() {
        bg_move.time = 0;
        ischong_ci = false;
        GetComponent<Animation>().Play("player_dead");
        rigidbody2d.isKinematic = true;
        StartCoroutine(yed_dead());
    }



    /// <summary>
    /// Called through scene_main.jump_ui for the on-screen button; it mirrors the Space key
    /// handling in Update.
    /// </summary>
    public void jump_ui()
    {
        if (jump_count > 0)
        {
            rigidbody2d.velocity = Vector2.zero;
            rigidbody2d.AddForce(transform.up * jump_speed);
            ui_a.jumpStart();
        }
        jump_count--;
    }
    public void openHX_ui()
    {
        istouch = true;
        ps.Play();
    }
    public void closeHX_ui()
    {
        istouch = false;
        ps.Stop();
    }
    /// <summary>
    /// Jumps without checking or using jump_count and without starting the jump frames.
    /// </summary>
    public void smallJump()
    {
        rigidbody2d.velocity = Vector2.zero;
        rigidbody2d.AddForce(transform.up * jump_speed);
    }
    void OnTriggerEnter2D(Collider2D c)
    {
        // The renderer flag marks a coin as taken. Gold counts only while the coin is visible, but
        // energy and the ischange_gold bonus are added on every entry.
        if (c.tag == "gold") {
            if (c.GetComponent<Renderer>().enabled)
            {
                over_ui.gold++;
                gold_ui.text = over_ui.gold.ToString();
            }
            energy += 10;
            c.GetComponent<Renderer>().enabled = false;
            slider.fillAmount = energy * 0.005f;
            if (ischange_gold) {
                over_ui.gold += 10;
            }
        }
        // The card is destroyed and one of six random events runs, from the same table Update uses
        // when no dj entry is left.
        if (c.tag == "kapai") {
            Destroy(c.gameObject);
            switch (Random.Range(0, 6))
            {
                case 0:
                    addSpeed();
                    break;
                case 1:
                    addHei();
                    break;
                case 2:
                    clearEnergy();
                    break;
                case 3:
                    addFireYu();
                    break;
                case 4:
                    bingdong();
                    break;
                case 5:
                    XuanYun();
                    break;
            }
        }
    }

    public void addGold(int i) {
        over_ui.gold += i;
        gold_ui.text = over_ui.gold.ToString();
    }

    /// <summary>
    /// Sets scroll speed to 2 for six seconds, then back to 1, even if another effect changed it in
    /// the meantime.
    /// </summary>
    void addSpeed() {
        bg_move.time = 2;
        StartCoroutine(速度增加());
    }
    IEnumerator 速度增加() {
        yield return new WaitForSeconds(6);
        bg_move.time = 1;
    }
    void addHei() {
        heiying.GetComponent<heiying>().addHei();
    }
    /// <summary>
    /// Resets energy but not slider.fillAmount. The slider follows energy again at the next gold
    /// trigger or zy[5] tick.
    /// </summary>
    void clearEnergy() {
        energy = 0;
    }
    void addFireYu() {
        fy.addFireYu();

    }
    
    /// <summary>
    /// For one second, scrolling stops. Because ui_a.speed is 0 and ui_a's timer is scaled by
    /// bg_move.time, its frames freeze. Afterwards the frame time is 0.125.
    /// </summary>
    void bingdong() {
        bg_move.time = 0;
        ui_a.speed = 0;
        StartCoroutine(yedBingDong());
    }
    IEnumerator yedBingDong() {
        yield return new WaitForSeconds(1);
        bg_move.time = 1;
        ui_a.speed = 0.125f;
    }
    /// <summary>
    /// Negating x twice restores it, for example 0.1 to -0.1 and back. y is set to 0.14 both times.
    /// </summary>
    void XuanYun() {
        anchor1.relativeOffset = new Vector2(-anchor1.relativeOffset.x,0.14f);
        anchor2.relativeOffset = new Vector2(-anchor2.relativeOffset.x, 0.14f);
        anchor1.side = UIAnchor.Side.BottomRight;
        anchor2.side = UIAnchor.Side.BottomLeft;
        anchor1.enabled = true;
        anchor2.enabled = true;
        // Run on scene_main, so a death within the ten seconds still swaps the anchors back.
        over_ui.StartCoroutine(yedXuanYun());
    }
    IEnumerator yedXuanYun() {
        yield return new WaitForSeconds(10);
        anchor1.relativeOffset = new Vector2(-anchor1.relativeOffset.x, 0.14f);
        anchor2.relativeOffset = new Vector2(-anchor2.relativeOffset.x, 0.14f);
        anchor1.side = UIAnchor.Side.BottomLeft;
        anchor2.side = UIAnchor.Side.BottomRight;
        anchor1.enabled = true;
        anchor2.enabled = true;
    }



    /// <summary>
    /// Any collision, from any side, restores two jumps and switches back to the run frames.
    /// </summary>
    void OnCollisionEnter2D(Collision2D c)
    {
        iscanHX = true;
        jump_count = 2;
        ui_a.jumpOver();
    }
    /// <summary>
    /// Leaving contact without having jumped, with the count still at 2, leaves one jump in the
    /// air. After a jump the count is already 1 and stays that way.
    /// </summary>
    void OnCollisionExit2D(Collision2D c)
    {
        iscanHX = false;
        if (jump_count == 2)
        {
            jump_count = 1;
        }
        ui_a.jumpStart();
    }

    
}
