/*
 * Controls the bg objects for a group of buttons. In single choice, only bg[count] is shown; with
 * isduoxuan, bg[count] is toggled. The xuanzhe_ children call changeBG with their index.
 */
using UnityEngine;

public class xuanzhe : MonoBehaviour {
    public GameObject[] bg;
    public bool isduoxuan;
	void Start () {
        
	}

    public void changeBG(int count) {
        if (!isduoxuan)
        {
            for (int i = 0; i < bg.Length; i++)
            {
                bg[i].SetActive(false);
            }
            bg[count].SetActive(true);
        }
        else
        {
            if (!bg[count].activeSelf)
            {
                bg[count].SetActive(true);
            }
            else
            {
                bg[count].SetActive(false);
            }
        }
    }
}
