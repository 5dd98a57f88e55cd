/*
 * At start, spawns a companion prefab for cw[0] and for cw[1] of player_inspector.cw wherever the
 * flag is true, and sets each one's follow_player target to this transform.
 */
using UnityEngine;

public class ins_chongwu : MonoBehaviour {

    public GameObject[] cw;

	// Use this for initialization
	void Start () {
        if (player_inspector.cw[0]) {
            GameObject g = Instantiate(cw[0], transform.position, Quaternion.identity);
            g.GetComponent<follow_player>().pos = transform;
        }

        if (player_inspector.cw[1]) {
            GameObject g = Instantiate(cw[1], transform.position, Quaternion.identity);
            g.GetComponent<follow_player>().pos = transform;
        }        
	}
}
