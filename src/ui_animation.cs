/*
 * Frame-by-frame sprite animator. Update shows img[count] each time dt passes speed, then wraps to
 * the start. jumpStart switches img to the img1 set, and play and jumpOver switch it to img2.
 */
using UnityEngine;

public class ui_animation : MonoBehaviour {

    public Sprite[] img;//图片数组
	public Sprite[] img1;//图片数组
	public Sprite[] img2;//图片数组

	float dt = 0;//计时器
	int count = 0;//图片下标

	SpriteRenderer sprite;//图片切换组件
	public bool isjump ;//是否在跳
    public bool 是否受死亡暂停影响;
    public bool 是否只播放一次;
    public float speed = 0.2f;
	
	// Use this for initialization
	void Start () {
		sprite = GetComponent<SpriteRenderer>();
        // Starting at the last index, the first tick shows the last frame, wraps and stops, so the
        // object then waits for play.
        if (是否只播放一次) {
            count = img.Length - 1;
        }
	}
	
	// Update is called once per frame
	void Update () {
		if (!isjump) {
            // With the flag unset, time is scaled by bg_move.time, so frames stop when scrolling
            // stops. At speed 0.2 and time 1 that is five frames a second.
            if (是否受死亡暂停影响)
            {
                dt += Time.deltaTime;
            }
            else {
                dt += Time.deltaTime * bg_move.time;
            }
			if (dt > speed) {
				sprite.sprite = img [count];
				count++;
				if (count >= img.Length) {
                    if (是否只播放一次) {
                        isjump = true;
                    }
					count = 0;
				}
				dt = 0;
			}
		}
	}

	public void play(){
		img = img2;
		count = 0;
		isjump = false;
	}
	/// <summary>
	/// Unlike play and jumpOver, this does not clear isjump.
	/// </summary>
	public void jumpStart()
	{
		img = img1;
		count = 0;
	}
	public void jumpOver(){
		img = img2;
		count = 0;
		isjump = false;
	}


}
