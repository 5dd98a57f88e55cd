using UnityEngine;

public class maneyContrl : MonoBehaviour {
    public UILabel jinbi;
    public UILabel huanneng;

    public GameObject chenggongPane;
    public GameObject shibaiPane;
	// Use this for initialization
	void Start () {
  
	}
	
    public void jinBtn()
    {
        // The label text is refreshed from PlayerPrefs in every Update, so this deduction changes
        // only the display and is overwritten on the next frame.
        if (int.Parse(jinbi.text) >= 1000)
        {            
            Debug.Log(int.Parse(jinbi.text) - 1000);
            jinbi.text = (int.Parse(jinbi.text) - 1000).ToString();
           
            chenggongPane.SetActive(true);
        }
        else
        {
            shibaiPane.SetActive(true);
        }
    }
    public void huanBtn()
    {
        // As with coins, the reduced energy value is not saved, so Update puts back the stored
        // "huanneng" value.
        if (int.Parse(huanneng.text) >= 20)
        {
           
            huanneng.text = (int.Parse(huanneng.text)-20).ToString();
            chenggongPane.SetActive(true);
        }
        else
        {
            shibaiPane.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
        jinbi.text = PlayerPrefs.GetInt("jinbi").ToString();
        huanneng.text = PlayerPrefs.GetInt("huanneng").ToString();
	}
    /// <summary>
    /// This toggles whichever object is passed in, based on whether it is currently active in the
    /// hierarchy.
    /// </summary>
    public void GetTrue(GameObject name)
    {
        name.SetActive(!name.activeInHierarchy);    
    }
}
