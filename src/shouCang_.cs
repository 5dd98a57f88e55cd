/*
 * Card button that parses its own sprite name as an integer and passes it to sc.changKapai, so
 * sprite names must be plain numbers.
 */
using UnityEngine;

public class shouCang_ : MonoBehaviour {
    public shouCang sc;
    UISprite sprite;
    void Start()
    {
        sprite = GetComponent<UISprite>();
    }

    void OnClick()
    {
        sc.changKapai(int.Parse(sprite.spriteName));
    }

}
