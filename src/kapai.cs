/*
 * Destroys itself once below y -4. On collision it joins the hit object's parent and becomes a
 * kinematic trigger, so it moves with that object.
 */
using UnityEngine;

public class kapai : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        if (transform.position.y < -4) {
            Destroy(gameObject);
        }
	}

    void OnCollisionEnter2D(Collision2D c) {
        transform.parent = c.transform.parent;
        GetComponent<Collider2D>().isTrigger = true;
        GetComponent<Rigidbody2D>().isKinematic = true;
    }
}
