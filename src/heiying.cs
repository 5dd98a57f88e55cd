/*
 * Keeps this object over the player's x and y while leaving its own z unchanged. addHei plays the
 * heiying animation, and a coroutine plays heiying_off six seconds later.
 */
using UnityEngine;
using System.Collections;

public class heiying : MonoBehaviour {
    public Transform player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (player != null) {
            transform.position = new Vector3(player.position.x, player.position.y, transform.position.z);
        }
	}

    public void addHei() {
        GetComponent<Animation>().Play("heiying");
        StartCoroutine(yed_hei());
    }

    IEnumerator yed_hei()
    {
        yield return new WaitForSeconds(6);
        GetComponent<Animation>().Play("heiying_off");
    }
}
