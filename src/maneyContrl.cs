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
        // The price is taken from the saved coins; Update shows them on the label.
        if (PlayerPrefs.GetInt("jinbi") >= 1000)
        {            
            Debug.Log(int.Parse(jinbi.text) - 1000);
            PlayerPrefs.SetInt("jinbi", PlayerPrefs.GetInt("jinbi") - 1000);
           
            chenggongPane.SetActive(true);
        }
        else
        {
            shibaiPane.SetActive(true);
        }
    }
    public void huanBtn()
    {
        // As with coins, the price is taken from the saved "huanneng" value.
        if (PlayerPrefs.GetInt("huanneng") >= 20)
        {
           
            PlayerPrefs.SetInt("huanneng", PlayerPrefs.GetInt("huanneng") - 20);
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
