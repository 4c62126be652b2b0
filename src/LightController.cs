/*
 * Fades two lights up from zero once at scene start, each at its own rate, until they settle at
 * fixed levels and further updates do nothing.
 */
using UnityEngine;

public class LightController : MonoBehaviour {

    public Light light0;
    public Light light1;

    private float t = 0;
    private bool maxIntensity;

    void Start()
    {
        light0.intensity = 0f;
        light1.intensity = 0f;
        maxIntensity = false;
    }
    // Update is called once per frame
    void Update () {
        if (maxIntensity == false)
        {
            light0.intensity = Mathf.Lerp(0, 1, t * 0.5f);
            light1.intensity = Mathf.Lerp(0, 1, t * 0.66f);

            // At 0.2 per second, t reaches 1 after about five seconds.
            t += 0.2f * Time.deltaTime;
            if (t >= 1)
            {
                light0.intensity = 0.5f;
                light1.intensity = 0.66f;
                maxIntensity = true;
            }
        }
    }
}
