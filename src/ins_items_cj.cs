/*
 * Builds a row of selectable cards from the positive player_ins.kapai entries 15 to 17 and later
 * writes the selection into player_inspector.cj. Unity does not call start itself, because its
 * message is Start, so something else must invoke it. start spawns the items, then numbers and
 * spaces them, hands their highlight objects to xuanzhe and highlights the first one.
 */
using UnityEngine;

public class ins_items_cj : MonoBehaviour
{

    public GameObject item;
    public player_inspector player_ins;
    GameObject go;
    xuanzhe xz;
    int max = 0;

    public void start()
    {
        for (int i = 0; i < 3; i++)
        {
            if (player_ins.kapai[i+15] > 0)
            {
                go = Instantiate(item);
                go.name = i.ToString();
                go.transform.parent = transform;
                go.transform.localScale = new Vector3(1, 1, 1);
                go.GetComponent<UISprite>().spriteName = (i+15).ToString();
                go.transform.GetChild(1).gameObject.SetActive(false);
                max++;
            }
        }          

        xz = GetComponent<xuanzhe>();
        xz.bg = new GameObject[max];
        // The first max children are taken to be the new items, so the container must start empty.
        // Example: if only kapai[16] and kapai[17] are positive, max is 2 and the items sit at x
        // -170 and 5.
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
        player_inspector.cj.Clear();
        for (int i = 0; i < 3; i++)
        {
            player_inspector.cj.Add(i, false);
        }

        for (int j = 0; j < transform.childCount; j++)
        {
            int a = int.Parse(transform.GetChild(j).GetComponent<UISprite>().spriteName);
            if (transform.GetChild(j).GetChild(0).gameObject.activeSelf)
            {
                // The sprite name holds the kapai index, so sprite 16 sets key 1. Keys with no
                // active highlight keep the false value from the reset.
                player_inspector.cj[a-15] = true;
            }
        }
    }
}
