/*
 * Holds the player's count of stored souls in one plain public field.
 */
using UnityEngine;

public class CharacterHandler : MonoBehaviour {
	public int SoulsStored;
}
