/*
 * Each test loads a level with Program.Load, runs frames with Engine.Run, taps buttons and then
 * checks positions, sprite names, alphas, enabled flags, sounds and the captured console output.
 * The constructor sends Console output to a fresh StringWriter and clears
 * Application.loadedLevelName, so every test starts with an empty log and no loaded level. Load
 * clears the objects and pending Invokes, but GameManager.Instance keeps its flags between tests,
 * so the menu tests set b_IsFirstTime themselves.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so the tests run one at a time.
public class GameTests {
	StringWriter log = new StringWriter();

	public GameTests () {
		Console.SetOut(log);
		Application.loadedLevelName = null;
	}

	static T Get<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	static Vector3 At (string name) { return Get<Transform>(name).position; }
	static void Tap (string name) { Get<tk2dButton>(name).Tap(); }
	static string SpriteName (string name) { tk2dSprite s = Get<tk2dSprite>(name); return s.Collection.spriteNames[s.spriteId]; }
	/// <summary>
	/// samplesofa's sprite name is sofa followed by one digit, and index 4 is that digit, so sofa2
	/// gives 2.
	/// </summary>
	static int Sample () { return SpriteName("samplesofa")[4] - '0'; }

	static void Near (float x, float y, Vector3 v) {
		// A precision of 3 compares both values rounded to three decimal places.
		Assert.Equal(x, v.x, 3);
		Assert.Equal(y, v.y, 3);
	}

	static void MenuInPlace () {
		Near(0, 0, At("MainMenu"));
		Near(1.872089f, -2.59f, At("btn1"));
		Near(-1.59868f, -2.615706f, At("btn2"));
	}

	[Fact]
	public void MenuFirstPassRunsLogoThenMenu () {
		GameManager.Instance.b_IsFirstTime = false;
		Program.Load("Menu");
		// 1.9 s is 95 frames, short of the logo's 2 s (100-frame) delay, so MainMenu must still be
		// at y 10. The next 0.2 s, 10 frames, carries it past that delay.
		Engine.Run(1.9f);
		Assert.True(Get<AudioSource>("BgSound").isPlaying);
		Assert.True(GameManager.Instance.b_IsFirstTime);
		Assert.Equal(10, At("MainMenu").y);
		Engine.Run(0.2f);
		Near(0, 0, At("MainMenu"));
		Assert.Null(Get<ButtonEffect>("play"));
		Engine.Run(1);
		MenuInPlace();
		foreach (string b in new[] { "play", "rateus" }) {
			Assert.NotNull(Get<ButtonEffect>(b));
			Assert.NotNull(Get<iTween>(b));
		}
	}

	[Fact]
	public void MenuLaterPassPlacesMenuAtOnce () {
		GameManager.Instance.b_IsFirstTime = true;
		Program.Load("Menu");
		// This is a single frame, enough for Start to place the menu when this is not the first
		// pass.
		Engine.Run(0.02f);
		Near(0, 0, At("MainMenu"));
		Engine.Run(1);
		MenuInPlace();
	}

	[Fact]
	public void PlayLoadsScene3AndRateUsRates () {
		Program.Load("Menu");
		Tap("play");
		Assert.True(Get<AudioSource>("btnsound").isPlaying);
		Assert.Equal("Scene3", Application.loadedLevelName);
		Program.Load("Menu");
		Tap("rateus");
		Assert.True(Get<AudioSource>("btnsound").isPlaying);
		Assert.Contains("RateUs", log.ToString());
		Assert.Contains("rate us", log.ToString());
	}

	[Fact]
	public void Scene2StartEnablesOnlyTheMatchingSofa () {
		Program.Load("Scene2");
		GameManager.Instance.Scene2 = true;
		// The flag is set after Load but before the first frame, where Start runs, so the
		// assertion shows that Start clears it.
		Engine.Run(0.02f);
		Assert.False(GameManager.Instance.Scene2);
		Assert.Matches("^sofa[123]$", SpriteName("samplesofa"));
		for (int i = 1; i <= 3; i++) {
			Assert.Equal(i == Sample(), Get<tk2dButton>("sofa" + i).enabled);
			Assert.Equal(i == Sample(), Get<ScaleBtnEffect>("sofa" + i) != null);
		}
		for (int i = 1; i <= 9; i++) Assert.False(Get<tk2dButton>("book" + i).enabled);
		Assert.Contains("ShowUnityAd", log.ToString());
	}

	static readonly string[] Book1 = { "Untitled-2_0037_Hue_Saturation-5-copy-28", "Untitled-2_0047_Hue_Saturation-6-copy-8", "Untitled-2_0028_Hue_Saturation-5-copy-11" };
	static readonly string[] Book9 = { "Untitled-2_0029_Hue_Saturation-5-copy-3", "Untitled-2_0039_Hue_Saturation-6", "Untitled-2_0020_Hue_Saturation-5-copy-2" };

	[Fact]
	public void ChoosingTheSofaGivesTheBooksItsSet () {
		for (int n = 1; n <= 3; n++) {
			// The sample sofa can differ from one load to the next, so the level is reloaded until
			// it matches n.
			do {
				Program.Load("Scene2");
				Engine.Run(0.1f);
			} while (Sample() != n);
			// These sofas are disabled, so each Tap returns at once, and the books must stay
			// disabled.
			for (int i = 1; i <= 3; i++) if (i != n) Tap("sofa" + i);
			Assert.False(Get<tk2dButton>("book1").enabled);
			// Another number re-enables the books but sets no sprites and stops no sofa.
			GameObject.Find("Scene").SendMessage("sofadown", 4);
			Assert.True(Get<tk2dButton>("book1").enabled);
			Assert.Equal("book1", SpriteName("book1"));
			Assert.NotNull(Get<iTween>("sofa" + n));
			// book3 is hidden and disabled first, so the later loop shows that choosing the right
			// sofa restores every book.
			Get<tk2dSprite>("book3").color = new Color(1, 1, 1, 0);
			Get<tk2dButton>("book3").enabled = false;
			Tap("sofa" + n);
			Assert.False(Get<tk2dButton>("sofa" + n).enabled);
			Assert.Null(Get<iTween>("sofa" + n));
			for (int i = 1; i <= 9; i++) {
				Assert.True(Get<tk2dButton>("book" + i).enabled);
				Assert.Equal(1, Get<tk2dSprite>("book" + i).color.a);
			}
			Assert.Equal(Book1[n - 1], SpriteName("book1"));
			Assert.Equal(Book9[n - 1], SpriteName("book9"));
		}
	}

	[Fact]
	public void FourCountedBooksEndTheLevel () {
		Program.Load("Scene2");
		Engine.Run(0.1f);
		Tap("sofa" + Sample());
		// The level ends only with book9, the last of the ticked books 1, 5, 7 and 9; tapping
		// book1 twice does not end it early.
		foreach (int i in new[] { 3, 4, 6, 8 }) Tap("book" + i);
		Assert.False(Get<AudioSource>("btnsound").isPlaying);
		foreach (int i in new[] { 2, 1, 1, 5, 7 }) Tap("book" + i);
		Assert.True(Get<AudioSource>("btnsound").isPlaying);
		Engine.Run(1);
		Assert.Null(Application.loadedLevelName);
		Tap("book9");
		// 0.28 s is 14 frames and the level is not loaded yet. It loads on the 15th frame, 0.3 s
		// after the tap.
		Engine.Run(0.28f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.02f);
		Assert.Equal("Scene3", Application.loadedLevelName);
		Assert.True(GameManager.Instance.Scene2);
		Assert.Contains("InitializeAdmobInterstitial", log.ToString());
		for (int i = 1; i <= 9; i++) Assert.False(Get<tk2dButton>("book" + i).enabled);
		foreach (int i in new[] { 1, 5, 7, 9 }) Assert.Equal(1, Get<tk2dSprite>("tick" + i).color.a);
	}

	[Fact]
	public void Par3FliesThreeLegs () {
		Program.Load("pars2");
		// 0.52 s is 26 frames. Each leg then takes 49 frames without reaching its point, and one
		// more frame reaches it.
		Engine.Run(0.52f);
		float[] x = { -5.6f, 5.98f, -6.91f }, y = { 1.33f, 1.18f, 4.2f };
		for (int i = 0; i < 3; i++) {
			Engine.Run(0.98f);
			Assert.NotEqual(x[i], At("par3").x, 2);
			Engine.Run(0.02f);
			Near(x[i], y[i], At("par3"));
		}
	}
}
