/*
 * Every 10 units of scroll-weighted time, shows a question through ltm and stops scrolling. The
 * handlers A, B and C resume scrolling, hide the question and pay 100 gold for the right choice.
 */
using UnityEngine;

public class timu : MonoBehaviour {
    public load_timu ltm;
    scene_main sm;
    float time;
    int number;
	void Start () {
        sm = GetComponent<scene_main>();
	}
	
	// Update is called once per frame
	void Update () {

        // Scaled by bg_move.time, so a question comes every 10 seconds at speed 1 and every 5 at
        // speed 2. There is no progress while scrolling is stopped, including while a question is
        // open.
        time += Time.deltaTime * bg_move.time;
        if (time > 10) {
            ltm.gameObject.SetActive(true);
            ltm.changeTiMu();
            bg_move.time = 0;
            time = 0;
        }
	}

  
    void A() {
        bg_move.time = 1;
        ltm.gameObject.SetActive(false);
        number = 1;
        daAn();
    }
    void B()
    {
        bg_move.time = 1;
        ltm.gameObject.SetActive(false);
        number = 2;
        daAn();
    }
    void C()
    {
        bg_move.time = 1;
        ltm.gameObject.SetActive(false);
        number = 3;
        daAn();
    }

    /// <summary>
    /// The right answer depends on ltm.i: 0 is B, 1 is A, and 2 to 4 are C. Other values or wrong
    /// picks pay nothing.
    /// </summary>
    void daAn() {
        if (ltm.i == 0)
        {
            if (number == 2)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<player_move>().addGold(100);
            }
        }
        if (ltm.i == 1)
        {
            if (number == 1)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<player_move>().addGold(100);
            }
        }
        if (ltm.i == 2)
        {
            if (number == 3)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<player_move>().addGold(100);
            }
        }
        if (ltm.i == 3)
        {
            if (number == 3)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<player_move>().addGold(100);
            }
        }
        if (ltm.i == 4)
        {
            if (number == 3)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<player_move>().addGold(100);
            }
        }
    }
}
