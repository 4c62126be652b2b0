/*
 * Drives a black full-screen overlay with two text labels that fades in and out around loading.
 * Awake makes the overlay opaque with invisible text, and OnSaveLoaded then polls about once per
 * frame through Invoke. While the Manager is missing or still initialising, it fades the text up.
 * Afterwards it fades the overlay and the text out and deactivates the object. StartingLoad and
 * FinishingLoad replay the fade-in and fade-out on demand, sharing the two progress fields, which
 * each entry point resets to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeInSceneController : MonoBehaviour {
    void Awake () {
        backgroundFadeProgress = 0.0f;
        textFadeProgress = 0.0f;
        loadingText.text = TranslationText.Loading ();
        loadingText.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
        messageText.text = SelectRandomMessage ();
        messageText.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
        // The overlay starts fully opaque so the scene stays hidden until the save has loaded.
        GetComponent<Image> ().color = new Color (0.0f, 0.0f, 0.0f, 1.0f);
        OnSaveLoaded ();
    }

    void OnSaveLoaded () {
        // textFadeProgress grows by half a unit per second, so the text reaches its 0.7 alpha cap
        // after about two seconds.
        textFadeProgress += 0.5f * Time.deltaTime;
        if (Manager.instance == null || Manager.instance.isInitialisation) {
            loadingText.text = TranslationText.Loading ();
            loadingText.color = new Color (1.0f, 1.0f, 1.0f, Mathf.Lerp (0.0f, 0.7f, textFadeProgress));
            messageText.color = new Color (1.0f, 1.0f, 1.0f, Mathf.Lerp (0.0f, 0.7f, textFadeProgress));
            Invoke ("OnSaveLoaded", Time.deltaTime);
        } else if (GetComponent<Image> ().color.a > 0.0f) {
            // backgroundFadeProgress grows by 0.9 per second, so the overlay clears in about 1.1
            // seconds. The text uses three times that rate and reaches 0 after roughly 0.37
            // seconds, lerping from the alpha of the first Text returned by
            // GetComponentInChildren.
            GetComponent<Image> ().color = new Color (0.0f, 0.0f, 0.0f, Mathf.Lerp (1.0f, 0.0f, backgroundFadeProgress));
            loadingText.color = new Color (1.0f, 1.0f, 1.0f,
                Mathf.Lerp (GetComponentInChildren<Text> ().color.a, 0.0f, backgroundFadeProgress * 3.0f));
            messageText.color = new Color (1.0f, 1.0f, 1.0f,
                Mathf.Lerp (GetComponentInChildren<Text> ().color.a, 0.0f, backgroundFadeProgress * 3.0f));
            backgroundFadeProgress += 0.9f * Time.deltaTime;
            Invoke ("OnSaveLoaded", Time.deltaTime);
        } else {
            // This branch is reached because Lerp clamps its parameter at 1, which brings the
            // overlay alpha to exactly 0.
            gameObject.SetActive (false);
        }
    }

    public void StartingLoad () {
        print ("StartingLoad called");
        gameObject.SetActive (true);
        backgroundFadeProgress = 0.0f;
        textFadeProgress = 0.0f;
        transform.localScale = new Vector3 (0.3f, 0.3f, 0.3f);
        loadingText.text = TranslationText.Loading ();
        loadingText.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
        GetComponent<Image> ().color = new Color (0.0f, 0.0f, 0.0f, 0.0f);
        messageText.text = SelectRandomMessage ();
        messageText.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
        StartingLoadRecursive ();
    }

    void StartingLoadRecursive () {
        // The loop stops when loadingText reaches alpha 1, which takes about 2.5 seconds at 0.4
        // per second. The overlay is already opaque after about 1.1 seconds, and the object stays
        // active showing the black screen.
        if (loadingText.color.a < 1.0f) {
            GetComponent<Image> ().color = new Color (0.0f, 0.0f, 0.0f, Mathf.Lerp (0.0f, 1.0f, backgroundFadeProgress));
            loadingText.color = new Color (1.0f, 1.0f, 1.0f, Mathf.Lerp (0.0f, 1.0f, textFadeProgress));
            messageText.color = new Color (1.0f, 1.0f, 1.0f, Mathf.Lerp (0.0f, 1.0f, textFadeProgress));
            backgroundFadeProgress += 0.9f * Time.deltaTime;
            textFadeProgress += 0.4f * Time.deltaTime;
            Invoke ("StartingLoadRecursive", Time.deltaTime);
        }
    }

    public void FinishingLoad () {
        if (Manager.instance.isInitialisation) {
            Invoke ("FinishingLoad", Time.deltaTime);
        } else {
            print ("FinishingLoad called");
            // CancelInvoke stops any pending OnSaveLoaded or StartingLoadRecursive loop on this
            // component, so only one loop writes the shared colours.
            CancelInvoke ();
            gameObject.SetActive (true);
            backgroundFadeProgress = 0.0f;
            textFadeProgress = 0.0f;
            transform.localScale = new Vector3 (0.3f, 0.3f, 0.3f);
            loadingText.text = TranslationText.Loading ();
            // Both text alphas carry over from the first child Text's current alpha, so the
            // fade-out begins where the earlier fade left off.
            loadingText.color = new Color (1.0f, 1.0f, 1.0f, GetComponentInChildren<Text> ().color.a);
            messageText.color = new Color (1.0f, 1.0f, 1.0f, GetComponentInChildren<Text> ().color.a);
            GetComponent<Image> ().color = new Color (0.0f, 0.0f, 0.0f, 1.0f);
            FinishingLoadRecursive ();
        }
    }

    void FinishingLoadRecursive () {
        if (GetComponent<Image> ().color.a > 0.0f) {
            GetComponent<Image> ().color = new Color (0.0f, 0.0f, 0.0f, Mathf.Lerp (1.0f, 0.0f, backgroundFadeProgress));
            // Each step lerps from the current alpha rather than a fixed start, so together with
            // the growing textFadeProgress the text falls faster than linearly.
            loadingText.color = new Color (1.0f, 1.0f, 1.0f, Mathf.Lerp (loadingText.color.a, 0.0f, textFadeProgress));
            messageText.color = new Color (1.0f, 1.0f, 1.0f, Mathf.Lerp (messageText.color.a, 0.0f, textFadeProgress));
            backgroundFadeProgress += 0.9f * Time.deltaTime;
            textFadeProgress += 0.95f * Time.deltaTime;
            Invoke ("FinishingLoadRecursive", Time.deltaTime);
        } else {
            gameObject.SetActive (false);
        }
    }

    public string SelectRandomMessage () {
        // Seeding from the current millisecond gives one of 1000 seeds and resets Unity's shared
        // random state for every other caller.
        Random.InitState (System.DateTime.Now.Millisecond);
        int index = Random.Range (0, TranslationText.LoadingMessage ().Length);
        return TranslationText.LoadingMessage () [index];
    }

    private float backgroundFadeProgress;
    private float textFadeProgress;
    public Text loadingText;
    public Text messageText;
}
