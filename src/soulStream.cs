/*
 * Parents this effect to the sword, keeps it at the sword's origin aimed at the soul well, and
 * destroys it after 0.75 seconds.
 */
using UnityEngine;

public class soulStream : MonoBehaviour {

	public GameObject soulwell;
	public GameObject sword;
	// Use this for initialization
	void Start () {
		soulwell = GameObject.FindGameObjectWithTag("Soulwell");
		sword = GameObject.FindGameObjectWithTag("Sword");
		transform.parent = sword.transform;
	}
	
	private float deathTimer;

	// Update is called once per frame
	void Update () {
		transform.localPosition = new Vector3(0, 0, 0);
		deathTimer += Time.deltaTime;
		if (deathTimer > .75f) {
			Destroy (this.gameObject);
		}
		// This still runs after Destroy is requested, because Unity removes the object only at the
		// end of the frame.
		transform.LookAt(soulwell.transform.position);
	}
}
