/*
 * Drives a menu with three screens, jm1, jm2 and jm3, switching between them with Animation clips
 * and coroutines, and opens or closes panels on jm2. ui_count records which screen or panel is
 * showing, and Update uses it to decide what Escape closes. Each transition coroutine holds
 * ischange true while it waits, so Escape is ignored until the animation has run. Music and sound
 * switches are saved in PlayerPrefs and mirrored by paired on and off sprites. play and play_TKZC
 * call XZInspector on the six item components and then load a scene, and the static istiankong
 * records which of the two was used.
 */
using UnityEngine;
using System.Collections;



public class main : MonoBehaviour
{

    public Animation jm1;
    public GameObject esc;
    public GameObject shezhi;
    public UISprite yinyue;
    /// <summary>
    /// Counts changeYY calls; its parity picks the state, so it is odd after the first call (isyy
    /// false) and even after the second (isyy true).
    /// </summary>
    int yy_count;
    /// <summary>
    /// Static, so it keeps its value across scene loads; it stays false until changeYY has been
    /// called twice.
    /// </summary>
    public static bool isyy;

    /// <summary>
    /// Two check marks used as exclusive options by shezhi1 and shezhi2, so at least two elements
    /// are needed.
    /// </summary>
    public GameObject[] gou;
    public GameObject guanyu;

    public GameObject yinYueImg;


    public UITexture jm2_bg;
    public GameObject jm2_yun;
    public GameObject jm2_chengjiu;
    public GameObject jm2_lipinhe;
    public GameObject jm2_shoucang;

    /// <summary>
    /// Eight sprites showing one page; nextSC and backSC give them the names sc_count to
    /// sc_count+7, so at least eight elements are needed.
    /// </summary>
    public UISprite[] sc_ui;

    public UISprite musicSpOpen;
    public UISprite musicSpClose;

    public UISprite soundSpOpen;
    public UISprite soundSpClose;

    /// <summary>
    /// First sprite number of the shown page, moved in steps of 8 between 0 and 32.
    /// </summary>
    int sc_count=0;

    public GameObject jm2_choujiang;
    public Animation jm3;
    float dt;
    /// <summary>
    /// The view Escape acts on: 0 first screen, 1 guanyu, 2 shezhi, 3 jm2, 4 chengjiu, 5 lipinhe, 6
    /// shoucang, 7 choujiang, 8 jm3, 9 yun.
    /// </summary>
    int ui_count;
    /// <summary>
    /// True while a transition coroutine is waiting; Update ignores Escape meanwhile, so Escape
    /// cannot start a second transition on top of a running one.
    /// </summary>
    bool ischange = false;

    public ins_items_cj iicj;
    public ins_items_cw iicw;
    public ins_items_dj iidj;
    public ins_items_js iijs;
    public ins_items_zq iizq;
    public ins_items_zy iizy;
    /// <summary>
    /// Set by play_TKZC and cleared by play; being static, it keeps its value once the next scene
    /// is loaded.
    /// </summary>
    public static bool istiankong;


    public void OnEnable()
    {

        // The "bool" key reads 0 only before it is first saved, so the first enable stores music
        // and sound as on (1) and leaves the sprites as the scene has them; later enables set each
        // sprite pair from the saved value.
        if (PlayerPrefs.GetInt("bool") == 0)
        {
            PlayerPrefs.SetInt("music", 1);
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.SetInt("bool", 1); 
        }
        else
        {

            if (PlayerPrefs.GetInt("music") == 0)
            {
                musicSpOpen.gameObject.SetActive(false);
                musicSpClose.gameObject.SetActive(true);
            }

            if (PlayerPrefs.GetInt("music") == 1)
            {
                musicSpOpen.gameObject.SetActive(true);
                musicSpClose.gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("sound") == 0)
            {
                soundSpOpen.gameObject.SetActive(false);
                soundSpClose.gameObject.SetActive(true);
            }

            if (PlayerPrefs.GetInt("sound") == 1)
            {
                soundSpOpen.gameObject.SetActive(true);
                soundSpClose.gameObject.SetActive(false);
            }
        }

    }


    IEnumerator Start()
    {
        // WaitForSeconds resumes no earlier than the next frame, so the six start() calls run at
        // least one frame after this Start.
        yield return new WaitForSeconds(0.1f);
        iicj.start();
        iicw.start();
        iidj.start();
        iijs.start();
        iizq.start();
        iizy.start();
    }


    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Escape)) 
        {
            if (!ischange)
            {
                // The checks run in ascending order and each branch sets ui_count to a value lower
                // than its own, so no earlier branch fires again in the same frame; e.g. at 4,
                // closeChengJiu runs and ui_count becomes 3, but the 3 check has already been
                // passed, so jm2 stays.
                if (ui_count == 0)
                {
                    // At the first screen Escape only shows the esc panel and ui_count stays 0;
                    // back() hides that panel and quit() exits.
                    esc.SetActive(true);
                }
                if (ui_count == 1)
                {
                    guanyu.SetActive(false);
                    ui_count = 0;
                }
                if (ui_count == 2)
                {
                    shezhi.SetActive(false);
                    ui_count = 0;
                }
                if (ui_count == 3)
                {
                    backToJM1();
                    ui_count = 0;
                }
                if (ui_count == 4)
                {
                    closeChengJiu();
                    ui_count = 3;
                }
                if (ui_count == 5)
                {
                    closeLiPinHe();
                    ui_count = 3;
                }
                if (ui_count == 6)
                {
                    closeShouCang();
                    ui_count = 3;
                }
                if (ui_count == 7)
                {
                    closeChouJiang();
                    ui_count = 3;
                }
                if (ui_count == 8)
                {
                    // Leaving jm3 returns to jm2, whose value is 3.
                    backToJM2();
                    ui_count = 3;
                }
                if (ui_count == 9)
                {
                    closeYun();
                    ui_count = 3;
                }

            }
        }
    }


    /// <summary>
    /// gui
    /// </summary>
    void openSheZhi()
    {
        ui_count = 2;
        shezhi.SetActive(true);
        // CallingAndroid receives "JniInit" here and after most panel changes; changeScene sends
        // "kaishi" instead.
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    void closeSheZhi()
    {
        shezhi.SetActive(false);
        ui_count = 0;
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    void shezhi1()//关
    {
        // Selects the first option and clears the second; shezhi2 does the opposite.
        gou[0].SetActive(true);
        gou[1].SetActive(false);
    }
    void shezhi2()//开
    {
        gou[0].SetActive(false);
        gou[1].SetActive(true);
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    void openGuanYu()
    {
        ui_count = 1;
        guanyu.SetActive(true);
    }
    void tuichu_exit()//退出
    {
        Debug.Log("---->tuichu");        
    }
    void closeGuanYu()
    {

        guanyu.SetActive(false);
        ui_count = 0;
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }

    void openClose()
    {
        // Flips the saved music flag between 1 and 0 and swaps which sprite is shown; a stored
        // value other than 0 or 1 changes nothing. soundOpenClose does the same for "sound".
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicSpOpen.gameObject.SetActive(false);
            musicSpClose.gameObject.SetActive(true);
            PlayerPrefs.SetInt("music", 0);
        }
        else if (PlayerPrefs.GetInt("music") == 0)
        {
            musicSpOpen.gameObject.SetActive(true);
            musicSpClose.gameObject.SetActive(false);
            PlayerPrefs.SetInt("music", 1);
        }
    }

    void soundOpenClose()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            soundSpOpen.gameObject.SetActive(false);
            soundSpClose.gameObject.SetActive(true);
            PlayerPrefs.SetInt("sound", 0);
        }
        else if (PlayerPrefs.GetInt("sound") == 0)
        {
            soundSpOpen.gameObject.SetActive(true);
            soundSpClose.gameObject.SetActive(false);
            PlayerPrefs.SetInt("sound", 1);
        }
    }





    /// <summary>
    /// 音乐
    /// </summary>
    void musicOpen()
    {
        // activeInHierarchy is false when a parent is inactive, and in that case the image itself
        // is set active.
        yinYueImg.SetActive(!yinYueImg.activeInHierarchy);
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }

    void changeYY()//开关音乐
    {
        yy_count++;
        // E.g. first call: yy_count is 1, odd, so music is off and the icon is darkened to 0.1
        // grey; second call: 2, even, so it is on and white.
        if (yy_count%2==0)
        {
            isyy = true;
            yinyue.color = new Color(1, 1, 1, 1);
        }else
        {
            isyy = false;
            yinyue.color = new Color(0.1f,0.1f,0.1f,1);
        }
    }


    void changeScene()//场景切换
    {
        // jm2 (the parent of jm2_bg) is activated at once while jm1 shrinks, so both are visible
        // for the 0.5 s before jm1 is hidden.
        ui_count = 3;
        jm1.Play("jm1_big");
        jm2_bg.transform.parent.gameObject.SetActive(true);
        StartCoroutine(yed_jm1());
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("kaishi");
        Debug.Log("----->开始");
    }
    IEnumerator yed_jm1()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);
        jm1.gameObject.SetActive(false);
        ischange = false;
    }

    void closeExit()
    {
    }
    void backToJM1()
    {
        // jm1 is made active again before its clip plays, and jm2 shrinks over it.
        jm1.gameObject.SetActive(true);
        jm1.Play("jm1_small");
        jm2_bg.transform.parent.GetComponent<Animation>().Play("jm2_small");
        StartCoroutine(yed_backToJM1());
    }
    IEnumerator yed_backToJM1()
    {
        ischange = true;
        // jm2 is hidden after 0.4 s, and Escape stays blocked for 0.1 s more.
        yield return new WaitForSeconds(0.4f);
        jm2_bg.transform.parent.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        ischange = false;
    }
    void openChengJiu()//打开成就ui
    {
        // Panels on jm2 follow one pattern: open sets ui_count, plays an open_ clip on jm2_bg and
        // shows the panel after 0.5 s; close hides the panel at once, plays the close_ clip and
        // blocks Escape for 0.5 s. Only the open methods set ui_count; when Escape closes a panel,
        // Update sets it back to 3.
        ui_count = 4;
        jm2_bg.GetComponent<Animation>().Play("open_chengjiu");
        StartCoroutine(yed_openChengJiu());
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    IEnumerator yed_openChengJiu()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        jm2_chengjiu.SetActive(true);
        ischange = false;
    }
    void closeChengJiu()//关闭成就ui
    {

        jm2_bg.GetComponent<Animation>().Play("close_chengjiu");
        jm2_chengjiu.SetActive(false);

        StartCoroutine(yed_closeChengJiu());
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    IEnumerator yed_closeChengJiu()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        ischange = false;
    }
    void openLiPinHe()//打开礼品和ui
    {
        ui_count = 5;
        jm2_bg.GetComponent<Animation>().Play("open_lipinhe");
        StartCoroutine(yed_openLiPinHe());
    }
    IEnumerator yed_openLiPinHe()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        jm2_lipinhe.SetActive(true);
        ischange = false;
    }
    void closeLiPinHe()//关闭礼品和ui
    {
        jm2_bg.GetComponent<Animation>().Play("close_lipinhe");
        jm2_lipinhe.SetActive(false);

        StartCoroutine(yed_closeLiPinHe());
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    IEnumerator yed_closeLiPinHe()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        ischange = false;
    }
    void openShouCang()//打开收藏ui
    {
        ui_count = 6;
        jm2_bg.GetComponent<Animation>().Play("open_shoucang");
        StartCoroutine(yed_ShouCang());
    }
    IEnumerator yed_ShouCang()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        jm2_shoucang.SetActive(true);
        ischange = false;
    }
    void closeShouCang()//关闭收藏ui
    {
        jm2_bg.GetComponent<Animation>().Play("close_shoucang");
        jm2_shoucang.SetActive(false);

        StartCoroutine(yed_closeShouCang());
    }
    IEnumerator yed_closeShouCang()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        ischange = false;
    }
    void nextSC()
    {
        // Pages start at 0, 8, 16, 24 and 32: from 24 the step gives 32, and at 32 the test fails,
        // so the last page stays and shows names 32 to 39.
        if (sc_count < 31)
        {
            sc_count += 8;
        }
        
        // Slot i shows the sprite named sc_count + i, e.g. page 16 shows "16" to "23".
        sc_ui[0].spriteName = (sc_count + 0).ToString();
        sc_ui[1].spriteName = (sc_count + 1).ToString();
        sc_ui[2].spriteName = (sc_count + 2).ToString();
        sc_ui[3].spriteName = (sc_count + 3).ToString();
        sc_ui[4].spriteName = (sc_count + 4).ToString();
        sc_ui[5].spriteName = (sc_count + 5).ToString();
        sc_ui[6].spriteName = (sc_count + 6).ToString();
        sc_ui[7].spriteName = (sc_count + 7).ToString();
       
    }
    IEnumerator yed_nextSC()
    {
        yield return new WaitForSeconds(1);
    }
    void backSC()
    {
        // Steps back by 8; from 8 it reaches 0, and at 0 the test fails, so the page stays at
        // names 0 to 7.
        if (sc_count > 1)
        {
            sc_count -= 8;
        }
        sc_ui[0].spriteName = (sc_count + 0).ToString();
        sc_ui[1].spriteName = (sc_count + 1).ToString();
        sc_ui[2].spriteName = (sc_count + 2).ToString();
        sc_ui[3].spriteName = (sc_count + 3).ToString();
        sc_ui[4].spriteName = (sc_count + 4).ToString();
        sc_ui[5].spriteName = (sc_count + 5).ToString();
        sc_ui[6].spriteName = (sc_count + 6).ToString();
        sc_ui[7].spriteName = (sc_count + 7).ToString();
    }
    void openChouJiang()//打开抽奖
    {
        ui_count = 7;
        jm2_bg.GetComponent<Animation>().Play("open_choujiang");
        StartCoroutine(yed_ChouJiang());
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    IEnumerator yed_ChouJiang()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        jm2_choujiang.SetActive(true);
        ischange = false;
    }
    void closeChouJiang()//关闭抽奖
    {
        jm2_bg.GetComponent<Animation>().Play("close_choujiang");
        jm2_choujiang.SetActive(false);

        StartCoroutine(yed_closeChouJiang());
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    IEnumerator yed_closeChouJiang()
    {
        ischange = true;
        yield return new WaitForSeconds(0.5f);

        ischange = false;
    }

    void openYun()//打开云
    {
        // Escape at 9 calls closeYun, and Update then sets ui_count to 3.
        ui_count = 9;
        jm2_yun.SetActive(true);
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    void closeYun()//关闭云
    {
        jm2_yun.SetActive(false);
        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");
    }
    void goToJM3()
    {
        ui_count = 8;
        // jm2 shrinks while jm3 is shown, and jm2 is hidden after 1 s.
        jm2_bg.transform.parent.GetComponent<Animation>().Play("jm2_small");
        jm3.gameObject.SetActive(true);
        StartCoroutine(yed_goToJM3());
    }
    IEnumerator yed_goToJM3()
    {
        ischange = true;
        yield return new WaitForSeconds(1f);
        jm2_bg.transform.parent.gameObject.SetActive(false);
        ischange = false;
    }
   
    void backToJM2()
    {
        jm3.Play("jm3_close");
        StartCoroutine(yed_backToJM2());
    }
    IEnumerator yed_backToJM2()
    {
        ischange = true;
        // jm2 is reactivated at once, so it is visible while jm3_close plays; jm3 is hidden 1 s
        // later.
        jm2_bg.transform.parent.gameObject.SetActive(true);
        yield return new WaitForSeconds(1f);
        jm3.gameObject.SetActive(false);
        ischange = false;
    }


    void play()//开始闯关
    {
        // Cleared here and set by play_TKZC.
        istiankong = false;
        // XZInspector runs on every item component before any scene is loaded.
        iicj.XZInspector();
        iicw.XZInspector();
        iidj.XZInspector();
        iijs.XZInspector();
        iizq.XZInspector();
        iizy.XZInspector();
        // Scenes 2, 3 and 4 match keys 0, 1 and 2 of player_inspector.cj; the Dictionary indexer
        // throws if a key is absent, and each true entry makes its own LoadLevel call.
        if (player_inspector.cj[0])
        {
            Application.LoadLevel(2);
        }
        if (player_inspector.cj[1])
        {
            Application.LoadLevel(3);
        }
        if (player_inspector.cj[2])
        {
            Application.LoadLevel(4);
        }
    }
    void play_TKZC()
    {
        iicj.XZInspector();
        iicw.XZInspector();
        iidj.XZInspector();
        iijs.XZInspector();
        iizq.XZInspector();
        iizy.XZInspector();
        // Scene 5 is loaded whatever cj holds.
        Application.LoadLevel(5);
        istiankong = true;
    }
    void quit()
    {
        Application.Quit();
    }

    void back()
    {
        esc.SetActive(false);
    }
    void debug()
    {
        Debug.Log("123");
    }



}
