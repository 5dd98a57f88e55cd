/*
 * Kills the player on trigger contact, calling player_move's dead and smallJump, then disables its
 * own collider and renderer so it strikes only once; while player_move.ischangeSM is true, a
 * hidden monster is passed through.
 */
using UnityEngine;

public class monster : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter2D(Collider2D c)
    {
        if (player_move.ischangeSM && !GetComponent<Renderer>().enabled)
        {//不做任何处理，穿透
        }
        else
        {
            if (c.tag == "Player")
            {
                player_move pm = c.GetComponent<player_move>();
                pm.dead();
                pm.smallJump();
                GetComponent<Collider2D>().enabled = false;
                GetComponent<Renderer>().enabled = false;
            }
        }
    }
	
}
