using UnityEngine;

/// <summary>
/// Eases toward pos and destroys itself once pos is gone.
/// </summary>
public class follow_player : MonoBehaviour {
    public Transform pos;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (pos != null) {
            // The factor of 2 per second closes a fraction of the remaining gap each frame, so it
            // slows as it nears.
            transform.position = Vector3.Lerp(transform.position, pos.position, Time.deltaTime * 2);
        } else {
            Destroy(gameObject);
        }
	}
}
