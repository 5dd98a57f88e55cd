/*
 * Spawns dx prefabs at this object's position: one at start, then one whenever accumulated frame
 * time passes speed. Before each check the object jumps to a random y between -8 and -4.
 */
using UnityEngine;

public class ins_dx : MonoBehaviour {
    public GameObject dx;
    float dt = 0;
    public float speed = 0.1f;

	// Use this for initialization
	void Start () {
        Instantiate(dx, transform.position, transform.rotation);	
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = new Vector3(transform.position.x, Random.Range(-8f, -4f), transform.position.z);

        dt += Time.deltaTime;
        if (dt > speed) {
            Instantiate(dx, transform.position, transform.rotation);
            dt = 0;
        }
	}
}
