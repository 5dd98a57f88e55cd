using UnityEngine;

/// <summary>
/// 倒计时控制
/// </summary>
public class TK_time : MonoBehaviour
{
    public UILabel time_ui;

    private scene_main sm;
    private float time = 120;
    void Start()
    {
        // scene_main must sit on the same GameObject.
        sm = GetComponent<scene_main>();    
    }

    void Update()
    {
        time -= Time.deltaTime;
        // The countdown stops here, so the run ends once.
        if (time <= 0)
        {
            sm.Over((int)sm.dis, sm.gold);
            enabled = false;
            // Zero halts all movement scaled by the shared factor.
            bg_move.time = 0;
        }
        else
        {
            // Truncates: 119.7 shows "119", and the final second shows "0".
            time_ui.text = ((int)time).ToString();
        }
       
    }

}
