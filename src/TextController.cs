using UnityEngine;
using UnityEngine.UI;

public class TextController : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void WrapUpDamage(){
		// The fade runs from 1 to 1.5 s, so the text stays invisible until it is destroyed at 2 s.
		Invoke("FadeOut",1);
		Invoke("DestroyText",2);
	}

	public void WrapUpBonus(){
		Invoke("FadeOut",2);
		Invoke("DestroyText",3);
	}

	void FadeOut(){
		this.GetComponent<Text>().CrossFadeAlpha(0,0.5f,false);
	}

	void DestroyText(){
		Destroy(this.gameObject);
	}
}
