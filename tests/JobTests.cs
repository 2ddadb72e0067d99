/*
 * Drives the two host scenes through the stub's frame loop at a quarter second per frame and
 * checks what the level scripts change. Every test first loads a scene, which clears the object
 * list and pending invokes. Time, input and the quit flag are static and carry over between tests.
 * Several tests set script fields directly in place of play, then run just enough frames for the
 * scripts to react.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so the scene list is set before every one.
	/// </summary>
	public JobTests () {
		Application.scenes = new Action[] { Program.Title, Program.Level };
	}
	static void Frames (int count) {
		for (int i = 0; i < count; i++) Application.Frame(.25f);
	}
	/// <summary>
	/// LoadLevel only marks the scene. The single frame builds it and runs each script's Start and
	/// one Update.
	/// </summary>
	static void Load (int scene) {
		Application.LoadLevel(scene);
		Frames(1);
	}
	static T Find<T> (string name) => GameObject.Find(name).GetComponent<T>();

	[Fact]
	public void Title () {
		var log = new StringWriter();
		Console.SetOut(log);
		// Set before the load so that the first frame's scripts see the button.
		Input.pressed = "Place";
		Load(0);
		Assert.True(Application.quit);
		Assert.Contains("Quit", log.ToString());
		Assert.Contains("UnSummonater Rect { x = 500, y = 180, width = 600, height = 300 }", log.ToString());
		Input.pressed = "Pick";
		// Two frames are needed because a level requested during one frame is only built at the
		// start of the next.
		Frames(2);
		Assert.NotNull(GameObject.Find("Soulwell"));
	}

	[Fact]
	public void SoulWell () {
		// Sixty fresh loads are collected so that each quota the well may draw is very likely to
		// appear at least once.
		Assert.Equal(new[] { 5, 10, 15 }, Enumerable.Range(0, 60).Select(_ => { Load(1); return Find<Soulwell>("Soulwell").Soulthirst; }).Distinct().Order());
		var well = Find<Soulwell>("Soulwell");
		var player = Find<CharacterHandler>("Player");
		Assert.Equal((3, 0), (well.soulsHeld, player.SoulsStored));
		player.SoulsStored = well.Soulthirst - 4;
		Frames(2);
		Assert.False(Find<GameManager>("Main Camera").killsMet);
		player.SoulsStored = 1;
		Frames(2);
		Assert.True(Find<GameManager>("Main Camera").killsMet);
		// At (0,0,4) the player is 5 units from the well at (0,0,-1), against 4 at the start, and
		// the stored souls stay untouched.
		player.transform.position = new Vector3(0, 0, 4);
		player.SoulsStored = 2;
		Frames(1);
		Assert.Equal(2, player.SoulsStored);
	}

	[Fact]
	public void SoulStream () {
		Load(1);
		Frames(1);
		var stream = GameObject.Find("SoulStream").transform;
		Assert.Same(GameObject.Find("Sword").transform, stream.parent);
		// The sword's world position, (0,0,3) plus (1,1,0). The facing is the well's position,
		// because the stub's LookAt stores the point.
		Assert.Equal(new Vector3(1, 1, 3), stream.position);
		Assert.Equal(new Vector3(0, 0, -1), stream.facing);
		Frames(3);
		Assert.Null(GameObject.Find("SoulStream"));
	}

	[Fact]
	public void Hints () {
		Load(1);
		var ten = Find<Renderer>("Hint10");
		var fifteen = Find<Renderer>("Hint15");
		// Both hints are switched off first, so the assertions show only what the next frame turns
		// on.
		ten.enabled = fifteen.enabled = false;
		Find<Soulwell>("Soulwell").Soulthirst = 10;
		Frames(1);
		Assert.Equal((true, false), (ten.enabled, fifteen.enabled));
		Find<Soulwell>("Soulwell").Soulthirst = 15;
		Frames(1);
		Assert.True(fifteen.enabled);
	}

	[Fact]
	public void Pillars () {
		Load(1);
		var pillar = Find<Pillar>("PillarMount1");
		new GameObject(pillar.itemNeeded).transform.parent = pillar.transform;
		var other = Find<Pillar>("PillarMount2");
		var item = new GameObject(other.itemNames.First(n => n != other.itemNeeded));
		item.transform.parent = other.transform;
		Frames(2);
		Assert.Equal((true, false), (pillar.gathered, pillar.GetComponent<BoxCollider>().enabled));
		// Uses the stub's equality, under which a destroyed object compares equal to null.
		Assert.False(item == null);
		Frames(1);
		Assert.True(item == null);
		Assert.False(other.gathered);
		item = new GameObject(other.itemNeeded);
		item.transform.parent = other.transform;
		Frames(2);
		Assert.True(item != null && other.gathered);
	}

	[Fact]
	public void PillarWall () {
		Load(1);
		for (int i = 0; i < 3; i++)
			Assert.Equal("Symbols/" + Find<Pillar>("PillarMount" + (i + 1)).itemNeeded, Find<PillarWall>("PillarWall").mats[i].mainTexture.name);
	}

	[Fact]
	public void Spawner () {
		Load(1);
		var spawner = Find<ItemInst>("Spawner");
		var first = spawner.locations;
		// A 4 by 4 zone centred at (0,0,10) keeps x within -2..2 and z within 8..12, with y at 0.
		Assert.All(first, t => Assert.True(t.position.y == 0 && Math.Abs(t.position.x) <= 2 && Math.Abs(t.position.z - 10) <= 2));
		GameObject.Destroy(first[0].gameObject);
		Frames(2);
		Assert.Same(first, spawner.locations);
		GameObject.Destroy(first[1].gameObject);
		Frames(2);
		Assert.Equal(3, spawner.locations.Except(first).Count());
	}

	[Fact]
	public void Button () {
		Load(1);
		var button = Find<ButtonGame>("Button");
		button.active = button.correct = true;
		Frames(1);
		Assert.Equal(Color.green, button.rend.material.color);
		button.fail = true;
		Frames(1);
		Assert.Equal(Color.red, button.rend.material.color);
		button.active = false;
		Frames(1);
		Assert.Equal((false, false, Color.white), (button.correct, button.fail, button.rend.material.color));
	}

	[Fact]
	public void Minion () {
		Load(1);
		var audio = Find<AudioSource>("Minion");
		Assert.True(audio.isPlaying);
		Assert.Contains(audio.clip, Find<MinionSounds>("Minion").sound);
	}

	[Fact]
	public void TimedDestroy () {
		Load(1);
		Frames(1);
		Assert.NotNull(GameObject.Find("Timer"));
		Frames(1);
		// Gone by the third frame after the load, that is, 0.75 seconds of game time.
		Assert.Null(GameObject.Find("Timer"));
	}
}
