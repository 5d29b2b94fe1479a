/*
 * Cycles the language setting through 0, 1 and 2 on each click, shows only the matching one of
 * three language textures, and saves the setting.
 */
using UnityEngine;

public class language_buton_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void OnClick() {
		// Wraps 2 back to 0.
		Ana.set_dil = (Ana.set_dil + 1) % 3;
		Degis();
		Ana.SaveSet();
	}

	/// <summary>
	/// All three are hidden first, so at most one stays shown; a set_dil outside 0–2 leaves none.
	/// The three named objects must exist.
	/// </summary>
	public void Degis() {
		var t1 = GameObject.Find("Texture_language_0").GetComponent<UITexture>();
		var t2 = GameObject.Find("Texture_language_1").GetComponent<UITexture>();
		var t3 = GameObject.Find("Texture_language_2").GetComponent<UITexture>();
		t1.enabled = false;
		t2.enabled = false;
		t3.enabled = false;
		switch(Ana.set_dil) {
		case 0:
			t1.enabled = true;
			break;
		case 1:
			t2.enabled = true;
			break;
		case 2:
			t3.enabled = true;
			break;
		}
	}
}
