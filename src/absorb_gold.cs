/*
 * When a "gold"-tagged trigger enters, it hands that gold this transform as pos and sets its
 * ismove flag.
 */
using UnityEngine;

public class absorb_gold : MonoBehaviour
{

    void Start()
    {

    }

    void OnTriggerEnter2D(Collider2D c)
    {
        //如果碰到 金子
        if(c.tag=="gold")
        {
            gold g = c.GetComponent<gold>();
            g.pos= transform;
            g.ismove = true;

        }
        
    }
}
