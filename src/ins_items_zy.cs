/*
 * Lists a card for each positive player_ins.kapai entry from 8 to 13 and writes the selection into
 * player_inspector.zy. The second child of each card is a label showing the owned count. None is
 * highlighted at the start. start must be called by other code, since Unity only sends Start.
 */
using UnityEngine;

public class ins_items_zy : MonoBehaviour {
    public GameObject item;
    public player_inspector player_ins;
    xuanzhe xz;
    int max = 0;
    GameObject go;

	public void start(){
        for (int i = 0; i < 6; i++)
        {
            if (player_ins.kapai[i+8] > 0)
            {
                go = Instantiate(item);
                go.name = i.ToString();
                go.transform.parent = transform;
                go.transform.localScale = new Vector3(1, 1, 1);
                go.GetComponent<UISprite>().spriteName = (i+8).ToString();
                go.transform.GetChild(1).GetComponent<UILabel>().text = player_ins.kapai[i + 8].ToString();
                max++;
            }
        }

        xz = GetComponent<xuanzhe>();
        xz.bg = new GameObject[max];
        // Treats the first max children as the new cards, so the container must start empty.
        // Example: if only kapai[9] and kapai[12] are positive, the sprites 9 and 12 sit at x -170
        // and 5.
        for (int i = 0; i < max; i++)
        {
            transform.GetChild(i).name = i.ToString();
            transform.GetChild(i).GetComponent<xuanzhe_>().count = i;
            transform.GetChild(i).localPosition = new Vector3(-170 + 175 * i, 0, 0);
            xz.bg[i] = transform.GetChild(i).GetChild(0).gameObject;
        }         
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void XZInspector() {
        player_inspector.zy.Clear();
        for (int i = 0; i < 6; i++)
        {
            player_inspector.zy.Add(i, false);
        }

        for (int j = 0; j < transform.childCount; j++)
        {
            int a = int.Parse(transform.GetChild(j).GetComponent<UISprite>().spriteName);
            if (transform.GetChild(j).GetChild(0).gameObject.activeSelf)
            {
                // Sprite 12 maps to key 4. All six keys were reset to false, so only active
                // highlights become true.
                player_inspector.zy[a-8] = true;
            }
        }
    }
}
