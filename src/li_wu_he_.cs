/*
 * Forwards an NGUI click to the parent's li_wu_he, opening tab count.
 */
using UnityEngine;

public class li_wu_he_ : MonoBehaviour {
    li_wu_he lwh;
    public int count;

	// Use this for initialization
	void Start () {
        lwh = transform.parent.GetComponent<li_wu_he>();
	}

    void OnClick() {
        lwh.openBTN(count);
    }
}
