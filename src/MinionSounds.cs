using UnityEngine;

public class MinionSounds : MonoBehaviour {
	public AudioClip[] sound;
	public int index;
	public AudioSource audi;
	// Use this for initialization
	void Start () {
		audi = gameObject.GetComponent<AudioSource>();
		// The integer Range excludes its upper bound, so only clips 0 and 1 are played.
		index = Random.Range(0, 2);
		audi.clip = sound[index];
		audi.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
