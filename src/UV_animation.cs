/*
 * Animates a sprite sheet by moving the material's texture offset one cell every speed seconds,
 * left to right along a row and then down to the next row. After the last cell it loops, stops
 * when only_one is set, or destroys the object when destory is set.
 */
using UnityEngine;

public class UV_animation : MonoBehaviour
{
    //动画播放刷新时间
    public float speed = 0.1f;

    //大图横竖张数
    public float width = 1;
    public float hight = 1;
    //动画是否只播放一次
    public bool only_one;

    //播放结束后是否清除该物体
    public bool destory;

    float now_width;
    float now_hight;
    float dt;
    bool isfinish;

    void Start()
    {
        if(hight == 1)
        {
            now_hight = 0;
        }
    }


    void Update()
    {

        if (only_one&&isfinish)
        {
            return;
        }
        // Rows are counted from the top. With width 4 and hight 2 the scale is (0.25, 0.5), the
        // first row sits at y offset 1 - 0.5 - 0 = 0.5, and the second row sits at 0.
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(now_width, 1 - 1 / hight - now_hight));
        GetComponent<Renderer>().material.SetTextureScale("_MainTex", new Vector2(1 / width, 1 / hight));
        dt += Time.deltaTime;
        if(dt>speed)
        {
            now_width += (1 / width);
            if (now_width >=1)
            {
                now_width = 0;
                now_hight += 1 / hight;
                if(now_hight>=1)
                {
                    now_hight = 0;
                    isfinish = true;
                    if (destory)
                    {
                        Destroy(gameObject);
                    }
                }
                // With a single row, every finished row counts as a finished cycle.
                if (hight == 1)
                {
                    now_hight = 0;
                    isfinish = true;
                    if (destory)
                    {
                        Destroy(gameObject);
                    }
                }
            }
            dt = 0;
        }
    }
}
