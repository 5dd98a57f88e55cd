/*
 * Pulses the sprite's alpha between about 0 and 1 at one unit per second, a cycle of about two
 * seconds, while r, g and b stay fixed.
 */
using UnityEngine;

public class alpha : MonoBehaviour
{
    //颜色
    public float r = 1;
    public float g = 1;
    public float b = 1;

    //渐变精灵

    public UISprite sprite;
    float a;
    bool isadd;
    void Start()
    {

    }

    void Update()
    {
        if (isadd)
        {

            a += Time.deltaTime;
        }
        else
        {
            a -= Time.deltaTime;
        }
        // a can pass 0 or 1 by one frame's delta before it turns around.
        if (a <= 0)
        {
            isadd = true;
        }
        if (a >= 1)
        {
            isadd = false;
        }
        sprite.color = new Color(r, g, b, a);

    }
}
