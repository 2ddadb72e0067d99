// The host, in the player's place: builds the two build scenes and runs a frame a line of input.
using System;
using System.Linq;
using UnityEngine;

public class Program {
	/// <summary>
	/// Makes a template object. It is taken back out of the scene list, so Find, tag lookups and
	/// the frame loop never see it, and its scripts get no Start or Update until Instantiate copies
	/// it.
	/// </summary>
	static GameObject Prefab (string name, params Component[] components) {
		var g = new GameObject(name, components);
		GameObject.scene.Remove(g);
		return g;
	}

	public static void Title () {
		new GameObject("Main Camera", new Menu { title = new GUIStyle(), press = new GUIStyle(), press2 = new GUIStyle() }) { tag = "MainCamera" };
	}

	public static void Level () {
		string[] items = { "Skull", "Candle", "Bone" };
		new GameObject("Main Camera", new GameManager()) { tag = "MainCamera" };
		var player = new GameObject("Player", new CharacterHandler { SoulsStored = 3 }) { tag = "Player" };
		player.transform.position = new Vector3(0, 0, 3);
		// The sword is a child of the player at local (1,1,0). With the player at (0,0,3), it sits
		// at (1,1,3) in the world.
		var sword = new GameObject("Sword") { tag = "Sword" }.transform;
		sword.parent = player.transform;
		sword.localPosition = new Vector3(1, 1, 0);
		new GameObject("Soulwell", new Soulwell { SoulStream = Prefab("SoulStream", new soulStream()) }) { tag = "Soulwell" }.transform.position = new Vector3(0, 0, -1);
		new GameObject("Hint10", new MeshRenderer { enabled = false }, new KillCountHint { ten = true });
		new GameObject("Hint15", new MeshRenderer { enabled = false }, new KillCountHint { fifteen = true });
		// All three pillars share the one items array, which holds the same names the spawner's
		// templates carry.
		for (int i = 1; i <= 3; i++)
			new GameObject("PillarMount" + i, new Pillar { itemNames = items }, new BoxCollider());
		new GameObject("PillarWall", new PillarWall { pillars = new GameObject[3], names = new string[3], mats = new[] { new Material(), new Material(), new Material() } });
		new GameObject("Spawner", new ItemInst { objects = items.Select(n => Prefab(n)).ToArray(), objCount = 3, zoneSize = new Vector3(4, 0, 4) }).transform.position = new Vector3(0, 0, 10);
		new GameObject("Button", new MeshRenderer(), new ButtonGame());
		new GameObject("Minion", new AudioSource(), new MinionSounds { sound = new[] { new AudioClip(), new AudioClip() } });
		new GameObject("Timer", new TimerDestroy());
	}

	static void Main () {
		// Index 0 is the title and 1 the level. LoadLevel only marks the title, and the first
		// frame builds it.
		Application.scenes = new Action[] { Title, Level };
		Application.LoadLevel(0);
		for (string line; !Application.quit && (line = Console.ReadLine()) != null;) {
			// Each input line is the button held for one frame of a quarter second, and the frame
			// clears it when it ends.
			Input.pressed = line;
			Application.Frame(.25f);
			var well = GameObject.FindGameObjectWithTag("Soulwell");
			// The title scene has no well, so nothing is printed until the level has loaded.
			if (well == null)
				continue;
			var s = well.GetComponent<Soulwell>();
			var hints = new[] { "Hint10", "Hint15" }.Where(h => GameObject.Find(h).GetComponent<Renderer>().enabled);
			Console.WriteLine($"quota {s.Soulthirst}, held {s.soulsHeld}, killsMet {GameObject.Find("Main Camera").GetComponent<GameManager>().killsMet}, hints: {string.Join(" ", hints)}, wall: {string.Join(" ", GameObject.Find("PillarWall").GetComponent<PillarWall>().names)}");
		}
	}
}
