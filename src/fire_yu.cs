/*
 * Fires a projectile prefab at the player's height on a timer and shows a warning marker seen
 * through a second camera. Update adds frame time to dt only while isfire is false. Once dt passes
 * speed it calls fire, which moves the spawner to the player's y, places and shows the marker,
 * spawns the projectile and starts a 1.5 second coroutine that hides the marker and clears isfire.
 * addFireYu shortens the interval for five seconds.
 */
using UnityEngine;
using System.Collections;

public class fire_yu : MonoBehaviour {
    public GameObject yu;
    public Transform ui;
    public Camera c;
    public Camera c1;
    public float speed = 8;
    public Transform player;
    bool ismove = false;
    GameObject g;
    float dt = 0;
    bool isfire = false;

    void Update() {
        if (ismove) {
            if (g != null) {
                g.transform.position = new Vector3(g.transform.position.x, transform.position.y, g.transform.position.z);
                float y = c.WorldToScreenPoint(transform.position).y;
                ui.position = c1.ScreenToWorldPoint(new Vector3(c1.WorldToScreenPoint(ui.position).x, y, 0));
            }
        }

        if (!isfire) {
            dt += Time.deltaTime;
            // With speed 8, a shot comes about 8 seconds after the previous warning ends, because
            // dt stays at 0 while isfire is set.
            if (dt > speed) {
                fire();
                dt = 0;
                isfire = true;
            }
        }
    }

    public void fire() {    
        if (player != null) {
            transform.position = new Vector3(transform.position.x, player.position.y, transform.position.z);
        }

        float y = c.WorldToScreenPoint(transform.position).y;
        ui.position = c1.ScreenToWorldPoint(new Vector3(c1.WorldToScreenPoint(ui.position).x, y, 0));
        ui.gameObject.SetActive(true);

        g = Instantiate(yu, transform.position, Quaternion.identity);
        StartCoroutine(yed_fire());

    }

    IEnumerator yed_fire() {
        yield return new WaitForSeconds(1.5f);
        ui.gameObject.SetActive(false);
        isfire = false;
    }

    public void addFireYu() {
        // With speed 0 it fires as soon as each warning ends, every 1.5 seconds, for 5 seconds.
        // StartCoroutine fails on an inactive object, so the check avoids leaving speed at 0 from
        // a start that would fail.
        if (gameObject.activeSelf) {        
            speed = 0;
            StartCoroutine(yed_addFireYu());
        }
    }

    IEnumerator yed_addFireYu() {
        yield return new WaitForSeconds(5);
        speed = 8;
    }
}
