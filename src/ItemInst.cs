/*
 * Spawns objCount random prefabs from objects at random points in a zone around this object, at
 * height zero, and spawns a new batch once the first two spawned items are both destroyed.
 */
using UnityEngine;

public class ItemInst : MonoBehaviour {
	
	public GameObject Item;
	public Transform[] locations;
	public GameObject[] objects;
	public int objCount;
	public Vector3 zoneSize = Vector3.one;
	public float arrivalRadius = .2f;

	// Use this for initialization
	void Start () {
			locations = new Transform[objCount];
			for (int ID = 0; ID < objCount; ID++) {
				// The offset is halved, so items land within half of zoneSize; for example, an x
				// size of 4 gives offsets between -2 and 2.
				GameObject item = (GameObject) Instantiate(objects[Random.Range(0,objects.Length)],new Vector3(transform.position.x + Random.Range(-zoneSize.x,zoneSize.x)/2,0,transform.position.z + Random.Range(-zoneSize.z,zoneSize.z)/2),Quaternion.identity);
				locations[ID] = item.transform;
		}
	}
	
	// Update is called once per frame
	void Update () {
	    if (locations[0] == null && locations[1] == null) {
			Start();
		}
	}
	void Instantiate () {
	}
}
