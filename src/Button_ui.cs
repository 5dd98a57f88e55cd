/*
 * Highlights one of six buttons and shows its matching panel. Each openN first calls closeAll,
 * which resets every button to scale 1 and hides every panel, then enlarges button N-1 to 1.3 and
 * activates panel N-1. At most one panel is therefore visible at a time.
 */
using UnityEngine;

public class Button_ui : MonoBehaviour
{
    public GameObject[] btn;
    public GameObject[] cd;
    void Start()
    {

    }

    void Update()
    {

    }

    void closeAll()
    {
        // cd must have at least as many entries as btn, because both arrays are indexed by the
        // same i.
        for (int i = 0; i < btn.Length; i++)
        {
            btn[i].transform.localScale = new Vector3(1f, 1f, 1f);
            cd[i].SetActive(false);
        }
    }

    void open1()
    {
        closeAll();
        btn[0].transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        cd[0].SetActive(true);
    }

    void open2()
    {
        closeAll();
        btn[1].transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        cd[1].SetActive(true);
    }

    void open3()
    {
        closeAll();
        btn[2].transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        cd[2].SetActive(true);
    }

    void open4()
    {
        closeAll();
        btn[3].transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        cd[3].SetActive(true);
    }

    void open5()
    {
        closeAll();
        btn[4].transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        cd[4].SetActive(true);
    }

    void open6()
    {
        closeAll();
        btn[5].transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        cd[5].SetActive(true);
    }
}
