/*
 * Shows one card for each positive player_ins.kapai entry at 0, 1 and 2, and XZInspector copies
 * the highlighted cards into player_inspector.js. start is not Unity's Start and must be called by
 * other code. It spawns the cards, renumbers and spaces them, fills xuanzhe.bg with their
 * highlight children and activates the first.
 */
using UnityEngine;

public class ins_items_js : MonoBehaviour {

    public GameObject item;
    public player_inspector player_ins;
    GameObject go;
    xuanzhe xz;
    int max = 0;

    public void start()
    {
        for (int i = 0; i < 3; i++)
        {
            if (player_ins.kapai[i] > 0)
            {
                go = Instantiate(item);
                go.name = i.ToString();
                go.transform.parent = transform;
                go.transform.localScale = new Vector3(1, 1, 1);
                go.GetComponent<UISprite>().spriteName = i.ToString();
                go.transform.GetChild(1).gameObject.SetActive(false);
                max++;
            }
        }          

        xz = GetComponent<xuanzhe>();
        xz.bg = new GameObject[max];
        // Indexes children from 0, so the container must hold only the newly created items.
        // Example: with kapai[0] and kapai[2] positive, sprites 0 and 2 sit at x -170 and 5.
        for (int i = 0; i < max; i++)
        {
            transform.GetChild(i).name = i.ToString();
            transform.GetChild(i).GetComponent<xuanzhe_>().count = i;
            transform.GetChild(i).localPosition = new Vector3(-170 + 175 * i, 0, 0);
            xz.bg[i] = transform.GetChild(i).GetChild(0).gameObject;
        }

        xz.bg[0].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void XZInspector()
    {
        player_inspector.js.Clear();
        for (int i = 0; i < 3; i++)
        {
            player_inspector.js.Add(i, false);
        }

        for (int j = 0; j < transform.childCount; j++)
        {
            int a = int.Parse(transform.GetChild(j).GetComponent<UISprite>().spriteName);
            if (transform.GetChild(j).GetChild(0).gameObject.activeSelf)
            {
                // Here the sprite name equals the key with no offset, so sprite 2 sets js[2]. The
                // other keys stay false after the reset.
                player_inspector.js[a] = true;
            }
        }
    }
}
