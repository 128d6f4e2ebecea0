// Plays the engine's part: builds each level's objects as the editor would have laid them out,
// runs frames and taps buttons.
using System;
using UnityEngine;

public static class Program {
	static T On<T> (string name) where T : Component, new() {
		// Reuses the first object already carrying that name, or creates one, and then adds T.
		// Sprite and Button called with one name therefore stack both components on a single
		// object such as sofa1.
		return (GameObject.Find(name) ?? new GameObject(name)).AddComponent<T>();
	}

	static tk2dSprite Sprite (string name, string spriteName) {
		tk2dSprite sprite = On<tk2dSprite>(name);
		// The id is found by name in the sprite's collection, and Main reads the name back through
		// spriteNames[spriteId].
		sprite.SetSprite(sprite.Collection.GetSpriteIdByName(spriteName));
		return sprite;
	}

	static tk2dButton Button (string name, string down, string up, int num) {
		tk2dButton button = On<tk2dButton>(name);
		// The target is looked up by name, so Load must create Scene before any Button call.
		button.targetObject = GameObject.Find("Scene");
		button.downMessage = down;
		button.upMessage = up;
		button.num = num;
		return button;
	}

	public static void Load (string level) {
		// Clearing first keeps Find from returning the previous level's Scene or buttons with the
		// same names.
		Engine.Clear();
		GameObject scene = new GameObject("Scene");
		if (level != "pars2") On<AudioSource>("btnsound");
		if (level == "Menu") {
			scene.AddComponent<MainMenuScene>();
			On<AudioSource>("BgSound");
			On<Logo>("LogoObject");
			// These start at y 10, away from the places the menu tests expect after the menu
			// appears.
			foreach (string name in new[] { "MainMenu", "btn1", "btn2" }) new GameObject(name).transform.position = new Vector2(0, 10);
			Button("play", "btndown", "playup", 0);
			Button("rateus", "btndown", "rateusup", 0);
		}
		if (level == "Scene2") {
			scene.AddComponent<SofaBookScene>();
			Sprite("samplesofa", "sofa1");
			for (int i = 1; i <= 3; i++) {
				Sprite("sofa" + i, "sofa" + i);
				// Sofa buttons start disabled; when enabled, a tap sends sofadown with the sofa's
				// number.
				Button("sofa" + i, "sofadown", null, i).enabled = false;
			}
			for (int i = 1; i <= 9; i++) {
				Sprite("book" + i, "book" + i);
				Button("book" + i, null, "bookbtn", i);
			}
			foreach (int i in new[] { 1, 5, 7, 9 }) Sprite("tick" + i, "tick").color = new Color(1, 1, 1, 0);
		}
		if (level == "pars2") {
			scene.AddComponent<pars2>();
			new GameObject("par3");
		}
	}

	// Each argument is a level to load or a button to tap; frames run after each.
	public static void Main (string[] args) {
		foreach (string arg in args) {
			if (arg == "Menu" || arg == "Scene2" || arg == "pars2") Load(arg);
			else GameObject.Find(arg).GetComponent<tk2dButton>().Tap();
			// Four seconds is 200 frames at the fixed 0.02 s step.
			Engine.Run(4);
		}
		foreach (GameObject g in GameObject.all) {
			string line = g.name + " " + g.transform.position + " scale " + g.transform.localScale;
			tk2dSprite sprite = g.GetComponent<tk2dSprite>();
			if (sprite != null) line += " " + sprite.Collection.spriteNames[sprite.spriteId] + " alpha " + sprite.color.a;
			tk2dButton button = g.GetComponent<tk2dButton>();
			if (button != null) line += button.enabled ? " enabled" : " disabled";
			Console.WriteLine(line);
		}
	}
}
