using UnityEngine;

public class TimerDestroy : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// This is called every frame; the first call destroys the object about 0.5 s after its
		// first Update.
		Invoke("Destroy",.5f);
	}
	void Destroy () {
		Destroy(gameObject);
	}
}
