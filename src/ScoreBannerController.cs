/*
 * Writes the manager's score into this object's Text and into every object tagged
 * otherScoreBanners. Start caches the manager and the tagged banners once, then refreshes.
 * OnChangeScoreAmount needs that cache, and banners created afterwards are not updated.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ScoreBannerController : MonoBehaviour
{
    public Manager gameManager;
    public GameObject[] otherScoreBanners;
    private bool isAwake;
    void Start()
    {
        otherScoreBanners=GameObject.FindGameObjectsWithTag("otherScoreBanners");
        gameManager = Manager.instance;
        isAwake=true;
        OnChangeScoreAmount();
    }

    public void OnChangeScoreAmount(){
        this.GetComponent<Text>().text = gameManager.getScore().ToString();

        for(int i=0;i<otherScoreBanners.Length;i++){
            otherScoreBanners[i].GetComponent<Text>().text=gameManager.getScore().ToString();
        }
    }

    /// <summary>
    /// Becomes true only after Start has cached everything OnChangeScoreAmount uses.
    /// </summary>
    public bool getIsAwake(){
        return isAwake;
    }
}
