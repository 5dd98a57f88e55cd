/*
 * Lists up to thirteen cards, one for each positive player_ins.kapai entry from 24 to 36, and
 * writes the selection into player_inspector.dj. Each card's second child is a label that shows
 * the owned count instead of being hidden. Nothing is highlighted initially. start must be called
 * explicitly, since Unity only sends Start.
 */
using UnityEngine;

public class ins_items_dj : MonoBehaviour {
    public GameObject item;
    public player_inspector player_ins;
    GameObject go;
    xuanzhe xz;
    int max = 0;
	
    public void start()
    {          
        for (int i = 0; i < 13; i++)
        {
            if (player_ins.kapai[i+24] > 0)
            {
                go = Instantiate(item);                
                go.name = i.ToString();                
                go.transform.parent = transform;                
                go.transform.localScale = new Vector3(1, 1, 1);                
                go.GetComponent<UISprite>().spriteName = (i+24).ToString();
                go.transform.GetChild(1).GetComponent<UILabel>().text = player_ins.kapai[i + 24].ToString();
                max++;                
            }
        }

        xz = GetComponent<xuanzhe>();
        xz.bg = new GameObject[max];
        // Assumes the container held no children beforehand. Example: with all thirteen entries
        // positive, the last item lands at x -170 + 175 * 12 = 1930.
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
        player_inspector.dj.Clear();
        for (int i = 0; i < 13; i++)
        {
            player_inspector.dj.Add(i, false);
        }

        for (int j = 0; j < transform.childCount; j++)
        {
            int a = int.Parse(transform.GetChild(j).GetComponent<UISprite>().spriteName);
            if (transform.GetChild(j).GetChild(0).gameObject.activeSelf)
            {
                // Sprite 30 maps to key 6. All thirteen keys are reset to false first, so only
                // cards whose highlight child is active become true.
                player_inspector.dj[a-24] = true;
            }
        }
    }
}
