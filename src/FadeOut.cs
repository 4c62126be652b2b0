using UnityEngine;

public class FadeOut : MonoBehaviour {

    Color foreground;
	// Use this for initialization
	void Start () {
        foreground = GetComponent<MeshRenderer>().material.color;
        foreground.a = 1;
	}
	
	// Update is called once per frame
	void Update () {
        foreground.a -= .01f;
        GetComponent<MeshRenderer>().material.color = foreground;
	}
}
