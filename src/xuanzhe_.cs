/*
 * Button that calls changeBG with its count on the xuanzhe of its parent.
 */
using UnityEngine;

public class xuanzhe_ : MonoBehaviour {
    public int count;
    xuanzhe xz;
	void Start () {
        xz = transform.parent.GetComponent<xuanzhe>();
	}

    void OnClick() {
        xz.changeBG(count);
    }
}
