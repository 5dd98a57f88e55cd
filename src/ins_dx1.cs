/*
 * Randomizes a segment at start: pangxie children are hidden about half the time and gold children
 * about 30 percent of the time, and the 水母 renderers take mat[0] when player_move.ischangeSM is
 * set. On the first Player trigger it spawns dx at pos and then disables its own collider, so it
 * spawns only once.
 */
using UnityEngine;

public class ins_dx1 : MonoBehaviour {
    public GameObject dx;
    public Transform pos;
    public Renderer[] 水母;
    public Material[] mat;
    public Transform pangxie;
    public Transform gold;

	// Use this for initialization
	void Start () {
        for (int i = 0; i < pangxie.childCount; i++) {
            // Integer Random.Range excludes its maximum, so r is 0 or 1.
            int r = Random.Range(0, 2);
            if (r == 1) {
                pangxie.GetChild(i).GetComponent<Renderer>().enabled = false;    
            }

        }

        for (int i = 0; i < gold.childCount; i++) {
            // a runs from 0 to 99, so 30 of the 100 values hide the child.
            int a = Random.Range(0, 100);
            if (a < 30) {
                gold.GetChild(i).GetComponent<Renderer>().enabled = false;
            }
        }

        if (player_move.ischangeSM) {
            changeShuiMu1();
        }
	}

    void OnTriggerEnter2D(Collider2D c) {
        if (c.tag == "Player") {        
            Instantiate(dx, pos.position, Quaternion.identity);
            GetComponent<Collider2D>().enabled = false;
        }        
    }

    public void changeShuiMu1() {
        for (int i = 0; i < 水母.Length; i++) {
            水母[i].material = mat[0];
        }
    }

    public void changeShuiMu2() {
        for (int i = 0; i < 水母.Length; i++) {
            水母[i].material = mat[1];
        }
    }

    public void changePangXie1(){
        for (int i = 0; i < pangxie.childCount; i++) {            
            pangxie.GetChild(i).GetComponent<Renderer>().enabled = false;
        }
    }
}
