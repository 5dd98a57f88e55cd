// Small replacement for the NGUI widgets that the game uses: not NGUI, only the members the scripts
// call. NGUI's click is OnClick sent to the clicked object (the host does it). See README.md.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UIAtlas : UnityEngine.Object
{
    /// <summary>The names of its sprites.</summary>
    public List<string> spriteList = new List<string>();
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public Color color = Color.white;
    public UIAtlas atlas;
    [SerializeField] float fill = 1;

    /// <summary>Held within 0 to 1.</summary>
    public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
}

public class UITexture : MonoBehaviour
{
}

/// <summary>When enabled, moves its object once to its corner of the screen, then disables itself.</summary>
public class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, BottomRight }

    public Side side;
    public Vector2 relativeOffset;

    void Update()
    {
        float x = side == Side.BottomLeft ? -Screen.width / 2f : Screen.width / 2f;
        transform.localPosition = new Vector3(x + relativeOffset.x * Screen.width, -Screen.height / 2f + relativeOffset.y * Screen.height, 0);
        enabled = false;
    }
}
