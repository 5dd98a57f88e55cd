/*
 * Holds six static int-to-bool tables, which outlive scene loads (main.play reads cj), and fills a
 * per-instance card table. When "isfirst" is 0, keys "0" to "37" are all saved as 1, and then all
 * 38 saved values are read into kapai. Pressing Escape resets "isfirst", so the next Start
 * rewrites those 38 keys to 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class player_inspector : MonoBehaviour
{
    public static Dictionary<int, bool> cj = new Dictionary<int, bool>();
    public static Dictionary<int, bool> dj = new Dictionary<int, bool>();
    public static Dictionary<int, bool> cw = new Dictionary<int, bool>();
    public static Dictionary<int, bool> zq = new Dictionary<int, bool>();
    public static Dictionary<int, bool> js = new Dictionary<int, bool>();
    public static Dictionary<int, bool> zy = new Dictionary<int, bool>();

    public Dictionary<int, int> kapai = new Dictionary<int, int>();

    void Start()
    {
        if (PlayerPrefs.GetInt("isfirst") == 0)
        {
            for (int i = 0; i < 38; i++)
            {
                PlayerPrefs.SetInt(i.ToString(), 1);
            }
            PlayerPrefs.SetInt("isfirst",1);
        }
        for (int i = 0; i < 38; i++)
        {
            kapai.Add(i, PlayerPrefs.GetInt(i.ToString()));
        }
    
    }
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("isfirst", 0);
        }
    }

   
}
