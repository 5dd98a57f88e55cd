/*
 * On collision, the big gold takes the hit object's parent and becomes a kinematic trigger, so it
 * rides along without bouncing. When a "Player"-tagged collider later enters it, the player's gold
 * is doubled.
 */
using UnityEngine;


    public class big_gold : MonoBehaviour
    {
        void Start()
        {

        }
        void Update()
        {

        }
        /// <summary>
        /// If the hit object has no parent, the big gold becomes a root object.
        /// </summary>
        void OnCollisionEnter2D(Collision2D c)
        {
            //碰撞后把自己的父物体设为碰撞物体的父物体
            transform.parent = c.transform.parent;
            //设为触发器，不再进行物理碰撞
            GetComponent<Collider2D>().isTrigger = true;
            //设置刚体为 运动学 （当碰撞某物体时候不会弹开）
            GetComponent<Rigidbody2D>().isKinematic = true;
        }

        void OnTriggerEnter2D(Collider2D c)
        {
            //如果碰撞到玩家则触发金币加倍
            if (c.tag == "Player")
            {
                // Colliders tagged "Player" must have player_move.
                c.GetComponent<player_move>().DoubleGold();
            }
        }
    }
