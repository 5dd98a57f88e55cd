/*
 * Builds cards for the positive player_ins.kapai entries 3 to 5 and records the highlighted ones
 * into player_inspector.zq. start must be invoked explicitly, since Unity only calls Start. It
 * spawns the cards, then renames and spaces them by position, gives xuanzhe their highlight
 * children and highlights the first.
 */
using UnityEngine;

public class ins_items_zq : MonoBehaviour {

	public GameObject item;
    public player_inspector player_ins;
	GameObject go;
    xuanzhe xz;
    int max = 0;

	public void start()
	{
        for (int i = 0; i < 3; i++)
		{
            if (player_ins.kapai[i+3] > 0)
			{
				go = Instantiate(item);
				go.name = i.ToString();
				go.transform.parent = transform;
				go.transform.localScale = new Vector3(1, 1, 1);
                go.GetComponent<UISprite>().spriteName = (i+3).ToString();
				go.transform.GetChild(1).gameObject.SetActive(false);
                max++;
			}
		}          

        xz = GetComponent<xuanzhe>();
        xz.bg = new GameObject[max];
        // Relies on the container having no earlier children. Example: three positive entries give
        // x positions -170, 5 and 180.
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
        player_inspector.zq.Clear();
        for (int i = 0; i < 3; i++)
        {
            player_inspector.zq.Add(i, false);
        }

        for (int j = 0; j < transform.childCount; j++)
        {
            int a = int.Parse(transform.GetChild(j).GetComponent<UISprite>().spriteName);
            if (transform.GetChild(j).GetChild(0).gameObject.activeSelf)
            {
                // Sprite 5 maps to key 2. Keys 0 to 2 are reset to false before the scan.
                player_inspector.zq[a-3] = true;
            }
        }
    }
}
