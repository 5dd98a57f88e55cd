/*
 * Keeps the run's gold and distance, the pause and resume flow, and the end-of-run panel, which
 * turns distance and gold into a score, saved gold and a saved count. player_move adds to gold and
 * dis and calls Over. The button handlers forward to the player while it exists. Pause sets
 * Time.timeScale to 0, and a countdown counted in frames restores it, because scaled time stands
 * still while paused.
 */
using UnityEngine;

public class scene_main : MonoBehaviour {

    public ins_player ip;
    public player_move player;
    public GameObject over_ui;
    public GameObject pause_ui;
    public UILabel score_ui;
    public UILabel dis_ui;
    public UILabel gold_ui;
    public UILabel honor_ui;
    public UILabel time_ui;
    [HideInInspector]
    public int gold;
    [HideInInspector]
    public float dis;
    bool istime;
    /// <summary>
    /// Start value of the resume countdown; Update shows its integer part.
    /// </summary>
    float time_count = 4f;
    public UISprite yuan;
    bool iscontinue;


    void Start() {
        Application.targetFrameRate = 30;

    }

    void Update()
    {
        if (istime)
        {
            // Steps a fixed 0.04 per frame because deltaTime is zero at timeScale 0. At the 30 fps
            // set in Start, going from 4 to below 1 takes about 75 frames, 2.5 seconds, showing 3,
            // 2 and 1.
            time_count -= 0.04f;
            time_ui.text = ((int)time_count).ToString();
            if (time_count < 1)
            {
                istime = false;
                pause_ui.SetActive(false);
                Time.timeScale = 1;
                time_count = 4f;
            }
        }

        // Revive countdown: fill drops 0.3 per second, about 3.3 seconds, then falls back to the
        // plain game-over panel, which saves the run's rewards.
        if (iscontinue)
        {
            yuan.fillAmount -= Time.deltaTime * 0.3f;
            if (yuan.fillAmount <= 0){
                iscontinue = false;
                Over((int)dis, gold);
            }
        }
    }

    /// <summary>
    /// Each used zy item lowers its stored count by one, under the key zy index plus 8. zy[4], key
    /// 12, is lowered in Resurrection instead.
    /// </summary>
    void removeKaPai() {
        if (player_inspector.zy[0])
        {
            PlayerPrefs.SetInt("8", PlayerPrefs.GetInt("8") - 1);

        }
        if (player_inspector.zy[1])
        {
            PlayerPrefs.SetInt("9", PlayerPrefs.GetInt("9") - 1);

        }
        if (player_inspector.zy[2])
        {
            PlayerPrefs.SetInt("10", PlayerPrefs.GetInt("10") - 1);

        }
        if (player_inspector.zy[3])
        {
            PlayerPrefs.SetInt("11", PlayerPrefs.GetInt("11") - 1);

        }
        if (player_inspector.zy[5])
        {
            PlayerPrefs.SetInt("13", PlayerPrefs.GetInt("13") - 1);

        }
    }


    /// <summary>
    /// Scene index 1 is loaded; speed, time scale and the jellyfish flag are reset as static state
    /// survives the load.
    /// </summary>
    void BackToMain() {
        Application.LoadLevel(1);
        bg_move.time = 1;
        Time.timeScale = 1;
        player_move.ischangeSM = false;
    }

    /// <summary>
    /// Revives through ip.fireHit, closes the panel and lowers key 12 by one.
    /// </summary>
    void Resurrection() {
        ip.fireHit();
        over_ui.SetActive(false);
        iscontinue = false;
        Time.timeScale = 1;
        PlayerPrefs.SetInt("12", PlayerPrefs.GetInt("12") - 1);
    }

    /// <summary>
    /// Shows child 0 and hides child 1. Continue swaps them and starts the countdown that sets
    /// timeScale back to 1.
    /// </summary>
    void Pause() {
        pause_ui.SetActive(true);
        pause_ui.transform.GetChild(0).gameObject.SetActive(true);
        pause_ui.transform.GetChild(1).gameObject.SetActive(false);
        Time.timeScale = 0;

        Singlezy<CallAndroid>.GetInstance.CallingAndroid("zanting");//调用安卓方法
    }

    void Continue()
    {
        istime = true;
        pause_ui.transform.GetChild(0).gameObject.SetActive(false);
        pause_ui.transform.GetChild(1).gameObject.SetActive(true);

        Singlezy<CallAndroid>.GetInstance.CallingAndroid("JniInit");//调用安卓方法

    }

    /// <summary>
    /// zy[4] offers one revive per run: the flag is cleared after first use, so the next death goes
    /// straight to the summary. The run's rewards are saved once, with the summary.
    /// </summary>
    public void Over(int dis,int gold)
    {
        over_ui.SetActive(true);
        if (player_inspector.zy[4])
        {
            yuan.fillAmount = 1;
            iscontinue = true;
            over_ui.transform.GetChild(0).gameObject.SetActive(false);
            over_ui.transform.GetChild(1).gameObject.SetActive(true);
            player_inspector.zy[4] = false;
            return;
        }
        else
        {
            over_ui.transform.GetChild(0).gameObject.SetActive(true);
            over_ui.transform.GetChild(1).gameObject.SetActive(false);
            removeKaPai();
        }
        

        // The score is dis times 10 plus gold times 5; for example, 250 and 40 give 2700.
        score_ui.text = (dis * 10 + gold * 5).ToString();
        dis_ui.text = dis.ToString();
        if (player_inspector.zy[1])
        {
            // With zy[1] the run's gold, half again, is shown and saved.
            gold_ui.text = (gold + gold * 0.5f).ToString();
            // For example, 41 gold shows as 61.5 and saves as 61.
            PlayerPrefs.SetInt("jinbi", (int)(gold + gold * 0.5f) + PlayerPrefs.GetInt("jinbi"));
        }
        else {
            gold_ui.text = gold.ToString();
            PlayerPrefs.SetInt("jinbi",int.Parse(gold_ui.text) + PlayerPrefs.GetInt("jinbi"));
        }

        int count;
        // count is the distance in hundreds, rounded up: 250 gives 3, 200 gives 2 and 0 gives 0.
        if (dis % 100 != 0)
        {
            count = (int)(dis * 0.01f) + 1;//距离
        }
        else
        {
            count = (int)(dis * 0.01f);
        }
            
        if (player_inspector.zy[2])
        {
            // zy[2] adds half again, rounded up: 3 becomes 5.
            count = (int)(count + Mathf.Ceil(count * 0.5f));
        }
        honor_ui.text = count.ToString();
        PlayerPrefs.SetInt("huanneng", int.Parse(honor_ui.text) + PlayerPrefs.GetInt("huanneng"));


    }

    void jump_ui() {
        // After the player is destroyed, Unity's null comparison treats it as null, so these calls
        // then do nothing.
        if (player != null) {
            player.jump_ui();
        }
    }
    void openHX_ui()
    {
        if (player != null)
        {
            player.openHX_ui();
        }
    }
    void closeHX_ui()
    {
        if (player != null)
        {
            player.closeHX_ui();
        }
    }

}
