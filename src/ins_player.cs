/*
 * Places the player at start by casting a ray downward from this object. If the ray hits something
 * not named cao, it spawns the player prefab 1.6 units above the hit point, hands the new player
 * to main_ui, hy and fy, and moves the csm effect there. On a miss, or on a hit on cao, it moves
 * to a random x between -8 and 8 and tries again.
 */
using UnityEngine;

public class ins_player : MonoBehaviour {
    public GameObject player;
    public Transform csm;
    public scene_main main_ui;
    RaycastHit2D hit2d;
    Ray2D r;
    public heiying hy;
    public fire_yu fy;

	// Use this for initialization
	void Start () {
        fireHit();	
	}

    public void fireHit() {
        csm.GetComponent<Animation>().Play("csm");
        // RaycastHit2D converts to true only when a collider was hit, so this test keeps
        // hit2d.collider from being read on a miss.
        if (Physics2D.Raycast(transform.position, -transform.up)) {
            hit2d = Physics2D.Raycast(transform.position, -transform.up);            
            if (hit2d.collider.gameObject.name != "cao") {
                Vector3 v = new Vector3(hit2d.point.x, hit2d.point.y + 1.6f, 0);
                GameObject g = Instantiate(player, v, Quaternion.identity);
                main_ui.player = g.GetComponent<player_move>();
                hy.player = g.transform;
                fy.player = g.transform;
                csm.position = v;
                csm.GetComponent<Animation>().Play("csm");
            } else {
                transform.position = new Vector3(Random.Range(-8f, 8f), transform.position.y, transform.position.z);
                fireHit();
            }            
        } else {
            transform.position = new Vector3(Random.Range(-8f, 8f), transform.position.y, transform.position.z);
            fireHit();
        }          
    }
}
