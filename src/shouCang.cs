/*
 * Switches from a small view to a big one filled with card count's sprite and the text s[count].
 * back switches the views back.
 */
using UnityEngine;

public class shouCang : MonoBehaviour {

    public GameObject samll;
    public GameObject big;
    public UISprite kapai;
    public UILabel text;
    public string[] s;
    void Start()
    {
    }

    /// <summary>
    /// The net effect is that samll is hidden and big is shown. count must be a valid index into s.
    /// </summary>
    public void changKapai(int count) {
        samll.SetActive(true);
        big.SetActive(false);
        samll.SetActive(false);
        big.SetActive(true);
        kapai.spriteName = count.ToString();
        text.text = s[count];
    }

    void back() {
        samll.SetActive(true);
        big.SetActive(false);
    }
}
