/*
 * Writes gameManager's gold count onto its own Text and onto every object tagged
 * "otherGoldBanners", which are found once in Start. OnChangeGoldAmount refreshes them all.
 * isAwake turns true only in Start, after gameManager is assigned.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class GoldBannerController : MonoBehaviour
{

    public Manager gameManager;
    public GameObject[] otherGoldBanners;
    bool isAwake;
    // Use this for initialization
    void Start()
    {
        otherGoldBanners = GameObject.FindGameObjectsWithTag("otherGoldBanners");
        gameManager = Manager.instance;
        isAwake = true;
        OnChangeGoldAmount();

    }

    
    public void OnChangeGoldAmount()
    {
        GetComponent<Text>().text = (gameManager.getGold()).ToString();


        for(int i = 0; i < otherGoldBanners.Length; i++)
        {
            otherGoldBanners[i].GetComponent<Text>().text = (gameManager.getGold()).ToString();
        }
    }

    public bool getIsAwake()
    {
        return isAwake;
    }
}
