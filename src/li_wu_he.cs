/*
 * openBTN greys every btns sprite and hides every allbtn panel, then whitens and shows only index
 * count. The two arrays are paired by index.
 */
using UnityEngine;

public class li_wu_he : MonoBehaviour {
    public UISprite[] btns;
    public GameObject[] allbtn;

    public void openBTN(int count) {
        for (int i = 0; i < btns.Length; i++) {
            btns[i].color = new Color(0.5f, 0.5f, 0.5f, 1);
            allbtn[i].SetActive(false);
        }

        btns[count].color = Color.white;
        allbtn[count].SetActive(true);
    }
}
