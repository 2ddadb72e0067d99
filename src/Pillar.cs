/*
 * Picks a random required item name, then checks the pillar's first child each frame: a matching
 * name marks it gathered and turns off the collider, and any other child is destroyed half a
 * second later.
 */
using UnityEngine;

public class Pillar : MonoBehaviour {
	public string[] itemNames;
	public string itemNeeded;
	public int index;
	public GameObject item;
	public bool gathered;

	// Use this for initialization
	void Start () {
		index = Random.Range(0,itemNames.Length);
		itemNeeded = itemNames[index];
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.transform.childCount > 0) {
			item = gameObject.transform.GetChild(0).gameObject;
		}
		if (item != null) {
		if (item.name == itemNeeded) {
			Debug.Log("Done");
			gathered = true;
			gameObject.GetComponent<BoxCollider>().enabled = false;
		}
		else if (!IsInvoking("DestroyObj")) {
			Invoke("DestroyObj",.5f);
		}
		}
	}
	void DestroyObj () {
		Destroy(item);
		Debug.Log("Fail");
	}
}
