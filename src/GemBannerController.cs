/*
 * Writes the gem count from Manager onto its own Text and onto every object tagged
 * "otherGemBanners", which are found once in Start. OnChangeGemAmount refreshes them all. isAwake
 * turns true only in Start, after gameManager is assigned.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class GemBannerController : MonoBehaviour
{

    public Manager gameManager;
    public GameObject[] otherGemBanners;
    bool isAwake;
    // Use this for initialization
    void Start()
    {
        otherGemBanners = GameObject.FindGameObjectsWithTag("otherGemBanners");
        gameManager = Manager.instance;
        isAwake = true;
        OnChangeGemAmount();
    }


    public void OnChangeGemAmount()
    {
        GetComponent<Text>().text = (Manager.instance.getGems()).ToString();

        for (int i = 0; i < otherGemBanners.Length; i++)
        {
            otherGemBanners[i].GetComponent<Text>().text = (gameManager.getGems()).ToString();
        }
    }

    public bool getIsAwake()
    {
        return isAwake;
    }
}
