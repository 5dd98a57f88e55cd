/*
 * Spawns one copy of the gold prefab at this object's position each time Ins is called.
 */
using UnityEngine;

public class ins_big_gold : MonoBehaviour {
    public GameObject gold;

	// Use this for initialization
	void Start () {
	
	}

    public void Ins() {
        Instantiate(gold, transform.position, Quaternion.identity);    
    }
}
