/*
 * Shows a card for each positive player_ins.kapai entry at 6 and 7, and XZInspector later records
 * the highlighted ones in player_inspector.cw, the flags ins_chongwu reads. start is not Unity's
 * Start and has to be called explicitly. It spawns the items, renumbers and spaces them, passes
 * their highlight children to xuanzhe as bg, and highlights the first.
 */
using UnityEngine;

public class ins_items_cw : MonoBehaviour {

    public GameObject item;
    public player_inspector player_ins;
    GameObject go;
    xuanzhe xz;
    int max = 0;

    public void start()
    {
        for (int i = 0; i < 2; i++)
        {
            if (player_ins.kapai[i+6] > 0)
            {
                go = Instantiate(item);
                go.name = i.ToString();
                go.transform.parent = transform;
                go.transform.localScale = new Vector3(1, 1, 1);
                go.GetComponent<UISprite>().spriteName = (i+6).ToString();
                go.transform.GetChild(1).gameObject.SetActive(false);
                max++;
            }
        }          

        xz = GetComponent<xuanzhe>();
        xz.bg = new GameObject[max];
        // Assumes the only children are the items just created, so the container must begin empty.
        // Each item is renamed by position and placed 175 units to the right of the previous one,
        // starting at x -170.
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
        player_inspector.cw.Clear();
        for (int i = 0; i < 2; i++)
        {
            player_inspector.cw.Add(i, false);
        }

        for (int j = 0; j < transform.childCount; j++)
        {
            int a = int.Parse(transform.GetChild(j).GetComponent<UISprite>().spriteName);
            if (transform.GetChild(j).GetChild(0).gameObject.activeSelf)
            {
                // Sprite 7 maps to key 1. Both keys are reset to false first, so only active
                // highlights end up true.
                player_inspector.cw[a-6] = true;
            }
        }
    }
}
