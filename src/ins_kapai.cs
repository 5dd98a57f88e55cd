using UnityEngine;

public class ins_kapai : MonoBehaviour {
    public GameObject kapai;

    /// <summary>
    /// Spawn interval, re-rolled in 9.5 to 10.5 after each spawn.
    /// </summary>
    float speed;
    float dt;
	// Use this for initialization
	void Start () {
        speed = Random.Range(9.5f, 10.5f);
	}
	
	// Update is called once per frame
	void Update () {
        // Scaled by bg_move.time, so the card timer slows or pauses with that global factor.
        dt += Time.deltaTime * bg_move.time;
        if (dt > speed) {
            Instantiate(kapai, transform.position, Quaternion.identity);
            speed = Random.Range(9.5f, 10.5f);
            dt = 0;
        }        
    }
}
