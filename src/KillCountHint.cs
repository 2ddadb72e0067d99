using UnityEngine;

public class KillCountHint : MonoBehaviour {
	public bool ten;
	public bool fifteen;
	public int KC;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the well's quota (5, 10 or 15) every frame.
		KC = GameObject.FindGameObjectWithTag("Soulwell").GetComponent<Soulwell>().Soulthirst;			
		// Renderers are only switched on here, never off again.
		if (KC > 5 && ten)
			GetComponent<MeshRenderer>().enabled = true;
		if (KC > 10 && fifteen)
			GetComponent<MeshRenderer>().enabled = true;
	}
}
