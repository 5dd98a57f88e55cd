/*
 * changeTiMu picks a random index below s.Length and shows that entry from s, s1, s2 and s3 on the
 * four labels, so s1 to s3 must be at least as long as s.
 */
using UnityEngine;

public class load_timu : MonoBehaviour {

    public string[] s;
    public string[] s1;
    public string[] s2;
    public string[] s3;
    public UILabel lable;
    public UILabel lable1;
    public UILabel lable2;
    public UILabel lable3;
    public int i;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

   public void changeTiMu() {
        i = Random.Range(0, s.Length);
        lable.text = s[i];
        lable1.text = s1[i];
        lable2.text = s2[i];
        lable3.text = s3[i];  
    }
}
