using UnityEngine;

public class ButtonGame : MonoBehaviour {

	public Renderer rend;

	public bool active;
	public bool correct;
	public bool fail;

	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		if (active) {
			if (correct) {
				rend.material.color = Color.green;
			}
			// Red overrides green when both flags are set.
			if (fail) {
				rend.material.color = Color.red;
			}
		}
		if (!active) {
			rend.material.color = Color.white;
			// Results set while inactive are discarded.
			correct = false;
			fail = false;
		}
	}
}
