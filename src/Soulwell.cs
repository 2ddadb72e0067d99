using UnityEngine;

public class Soulwell : MonoBehaviour {
	public int Soulthirst;
	public int soulsHeld;
	public GameObject player;
	public GameObject SoulStream;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		// The integer Range gives 1, 2 or 3, so the quota is 5, 10 or 15.
		Soulthirst = Mathf.Abs(Random.Range(1,4)) * 5;
	}
	
	// Update is called once per frame
	void Update () {
		if (soulsHeld >= Soulthirst) {
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<GameManager>().killsMet = true;
		}
		float distance = Vector3.Distance(player.transform.position,gameObject.transform.position);
		// Within 5 units, any carried souls are absorbed.
		if (distance < 5 && player.GetComponent<CharacterHandler>().SoulsStored > 0) {
			soulSuck();
		}
	}
	void soulSuck () {
		// Spawns one stream per transfer, since the player's count drops to 0 right after.
		Instantiate(SoulStream,transform.position,Quaternion.identity);
		soulsHeld += player.GetComponent<CharacterHandler>().SoulsStored;
		player.GetComponent<CharacterHandler>().SoulsStored = 0;
	}
}
