/*
 * Scrolls mat's texture sideways forever when ismove is false; otherwise it moves the object and
 * destroys it once x drops below -100. The static time, shared by every instance, scales the
 * speed. F1 to F4 set time, and setting it to 0 freezes scaled motion.
 */
using UnityEngine;

public class bg_move : MonoBehaviour
{
    float dt;

    public Material mat;

    public float speed = 1f;
    public bool ismove;

    //静态变量时间快慢变量（可以通过控制静态变量来改变移动速度）
    public static float time = 1;

    public bool 是否受时间暂停影响 = false;

    void Start()
    {

    }

    void Update()
    {
        //如果未设置停止移动，  一直持续移动（材质双边卷绕）
        if (!ismove && mat != null)
        {
            // With speed 2 and time 1.5, the offset grows by 3 per second.
            dt += Time.deltaTime * speed * time;
            mat.SetTextureOffset("_MainTex", new Vector2(dt, 0));
            
            
            return;
        }
        
        // When 是否受时间暂停影响 is true, movement ignores time.
        if (是否受时间暂停影响)
        {
            transform.Translate(transform.right * speed * Time.deltaTime);
        }
        else
        {
            transform.Translate(transform.right * speed * Time.deltaTime*time);
        }
        


        //出界删除
        if (transform.position.x < -100)
        {
            Destroy(gameObject);
        }






        //先给四个变量赋值给 全局暂停物体静态变量进行操作
        if (Input.GetKeyDown(KeyCode.F1))
        {
            // Only instances in moving mode read these keys, because scrolling mode returns early.
            time = 1.5f;
        }
        if (Input.GetKeyDown(KeyCode.F2))
        {
            time = 2f;
        }
        if (Input.GetKeyDown(KeyCode.F3))
        {
            time = 1f;
        }
        if (Input.GetKeyDown(KeyCode.F4))
        {
            time = 0;
        }
    }
}
