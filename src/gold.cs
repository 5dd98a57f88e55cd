using UnityEngine;

/// <summary>
/// Once ismove is set, eases toward pos, five times faster than follow_player.
/// </summary>
public class gold : MonoBehaviour {
    public Transform pos;
    public bool ismove = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // If pos is destroyed the coin simply stops and stays.
        if (ismove) {
            if (pos != null) {
                transform.position = Vector3.Lerp(transform.position, pos.position, Time.deltaTime * 10);
            }                
        }
	}
}
