/*
 * Finds three pillar mounts by name, then each frame shows each pillar's required item by loading
 * the Symbols texture of that name into the matching material.
 */
using UnityEngine;

public class PillarWall : MonoBehaviour {
	public GameObject[] pillars;
	public string[] names;
	public Material[] mats;
	// Use this for initialization
	void Start () {
		pillars[0] = GameObject.Find("PillarMount1");
		pillars[1] = GameObject.Find("PillarMount2");
		pillars[2] = GameObject.Find("PillarMount3");
	}
	
	// Update is called once per frame
	void Update () {
		// The names and mats arrays need at least as many entries as pillars.
		for (int ID = 0; ID < pillars.Length; ID++) {
			names[ID] = pillars[ID].GetComponent<Pillar>().itemNeeded;
			mats[ID].mainTexture = Resources.Load("Symbols/"+names[ID]) as Texture;
		}
	}
}
