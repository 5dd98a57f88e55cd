/*
 * Cycles a UISprite through sprites named name plus a number, one step every speed seconds.
 */
using UnityEngine;

public class ui_texiao : MonoBehaviour {
    public float speed;
    public string name;
    float dt;
    UISprite sprite;
    int count;

	// Use this for initialization
	void Start () {
        sprite = GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
        dt += Time.deltaTime;
        if (dt > speed)
        {
            count++;
            // Wraps at the atlas's total sprite count. count starts at 0 but is raised before use,
            // so a four-sprite atlas shows name1, name2, name3, then name0.
            if (count >= sprite.atlas.spriteList.Count) {
                count = 0;
            }
            sprite.spriteName = name + count.ToString();
            dt = 0;
        }
    }
}
