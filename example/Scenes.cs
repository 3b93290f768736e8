// The scenes, by the names the game loads. Each makes its objects and fills the scripts' public
// fields as a saved scene would: Fill gives every still-empty GameObject, component or array
// field new objects named after the field (arrays 12 entries); by hand only what the code
// depends on (names, tags, looked-up components, objects that start inactive, path, goals).
using System;
using System.Reflection;
using AssemblyCSharp;
using UnityEngine;

static class Scenes
{
	/// <summary>Balls, runs, sixes, fours of challenges 1 to 32, read off their names in
	/// Ball.cs: 0 balls is no limit, -1 fails on any four or six.</summary>
	static readonly int[] Goals = {
		6, 0, 0, 1,  6, 10, 0, 0,  6, 0, 1, 0,  6, 20, 0, 0,  6, 0, -1, -1,  6, 0, 0, 2,  12, 40, 0, 0,  6, 0, 2, 0,
		6, 12, 0, -1,  15, 50, 0, 0,  9, 0, 0, 3,  9, 0, 3, 0,  9, 22, -1, 0,  12, 0, 0, 6,  12, 0, 6, 0,  18, 75, 0, 0,
		9, 25, 0, -1,  0, 80, 0, 0,  12, 36, -1, 0,  0, 0, 3, 3,  0, 0, 0, 5,  9, 40, 0, 0,  0, 0, 6, 6,  13, 60, 0, 0,
		15, 75, 0, 0,  0, 0, 5, 0,  12, 0, 0, 8,  30, 100, 0, 0,  18, 0, 0, 12,  0, 150, 0, 0,  18, 0, 9, 0,  0, 200, 0, 0,
	};

	/// <summary>
	/// Register is run on every Host.Start. Add assigns through the dictionary indexer, so
	/// registering again replaces the builders instead of throwing.
	/// </summary>
	public static void Register()
	{
		Add("01_Splash", () => { Fill(Add<CysaTix>("CysaTix")); Fill(Add<Splash_Screen>("Splash")); });
		Add("02_Intro_Screen", Intro);
		Add("03_Challenges_Screen", Challenges);
		Add("04_Gameplay", Gameplay);
		Add("05_Store", () => Fill(Add<Store>("Store")));
		Add("06_Loading", () => { Fill(Add<Loading>("Loading")); Add<Test>("Spinner"); });
		Add("Schedule", () => { GameObject schedule = new GameObject("Schedule"); Fill(schedule.AddComponent<ScheduleFixtures>()); Fill(schedule.AddComponent<Tournament>()); });
		Add("Tutorial", () => Fill(Add<TutorialScript>("Tutorial")));
	}

	static void Add(string level, Action build)
	{
		// The builder runs inside Engine.Load, after the old scene's objects are gone. Each new
		// GameObject it makes is added to Engine.Objects.
		Engine.Scenes[level] = () => { Console.WriteLine("-- scene " + level); build(); };
	}

	static void Intro()
	{
		Intro_Screen intro = Add<Intro_Screen>("Intro");
		intro.gtable = Add<GTableHighLigh>("GTableHighLigh");
		intro.gtable.intro = intro;
		intro.highlight = Fill(Add<HighLighter>("HighLighter"));
		Fill(intro.gtable);
		Fill(intro);
		// OverButtons exists only because Fill(intro) made its 12 entries. Only the first four are
		// given a button, and it starts disabled.
		for (int i = 0; i < 4; i++) intro.OverButtons[i].gameObject.AddComponent<tk2dButton>().enabled = false;
		Off(intro.UpsPopUp, intro.BackBtn, intro.NextButton);
		Off(intro.highlight.TeamSelected);
		Off(intro.highlight.OversSelected);
		Off(intro.gtable.TeamSelected);
	}

	static void Challenges()
	{
		// Fill returns the component it fills, which lets the calls chain.
		Off(Fill(Add<Challenges_Screen>("Challenges")).UpsPopUp);
		for (int n = 1; n <= 32; n++) {
			Challenges challenge = Add<Challenges>("Challenge_" + n);
			challenge.gameObject.AddComponent<tk2dButton>().enabled = false;
			// Each challenge n reads four entries, from 4n-4 to 4n-1. For n = 5 these are
			// Goals[16..19] = 6, 0, -1, -1: six balls, no runs goal, and a fail on any six or
			// four. Fill never touches these int fields, because a boxed int is never null.
			challenge.NoOfBalls = Goals[4 * n - 4];
			challenge.NoOfRuns = Goals[4 * n - 3];
			challenge.NoOfSixs = Goals[4 * n - 2];
			challenge.NoOfFours = Goals[4 * n - 1];
			Fill(challenge);
		}
	}

	static void Gameplay()
	{
		GameObject bat = new GameObject("Bat") { tag = "Bat" };
		bat.AddComponent<BoxCollider>();
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		Ball ball = Add<Ball>("Ball");
		ball.gameObject.AddComponent<Rigidbody>();
		ball.gameObject.AddComponent<SphereCollider>();
		ball.gameObject.AddComponent<MeshRenderer>();
		// The same bat is given to Gameplay and to Ball. Gameplay.PlayerDefaultPosition turns the
		// bat's BoxCollider back on, and that collider is the one added above.
		ball.Game = camera.AddComponent<Gameplay>();
		ball.Game.Bat = ball.Bat = bat;
		ball.RunMarkers = new Transform[5];
		string[] runs = { "1", "2", "3", "4", "6" };
		// Five markers, named after runs. Index 4 holds "6", since there is no marker for five.
		for (int i = 0; i < runs.Length; i++) ball.RunMarkers[i] = new GameObject(runs[i]) { tag = "Run Marker" }.transform;
		ball.Stumps = new GameObject("Stumps") { tag = "Stumps" };
		ball.Stumps.AddComponent<tk2dSprite>();
		ball.WSIntro = Add<tk2dSprite>("WSIntro").transform;
		ball.Path1 = Add<HOPath>("HOPath");
		// PlugVector3Path clones this array, so later changes to Points do not reach a path that
		// has already been made.
		ball.Path1.Points = new[] { new Vector3(2, 0.2f, -0.2f), new Vector3(0.8f, -0.2f, -0.2f), new Vector3(0, -0.9f, -0.2f), new Vector3(-2, -0.3f, -0.2f) };
		ball.Teams = new GameObject("Teams");
		HUD hud = Fill(ball.Teams.AddComponent<HUD>());
		OppositeEleven opposite = Fill(ball.Teams.AddComponent<OppositeEleven>());
		ball.Trophy = new GameObject("Trophy");
		TrophyTween trophy = ball.Trophy.AddComponent<TrophyTween>();
		// Set before Fill, so that the field points at the trophy's own transform rather than at a
		// new object.
		trophy.Trophy = ball.Trophy.transform;
		Fill(trophy);
		Fill(ball.Trophy.AddComponent<test>());
		ball.CrowdCheer = Fill(Add<CrowdCheer>("CrowdCheer")).gameObject;
		// Ball is filled last, so every field set by hand above is kept. Only its still-null
		// fields get new objects.
		Fill(ball);
		// Off comes after Fill, because most of these objects exist only once Fill has made them.
		Off(ball.Stumps, ball.Teams, ball.Trophy, trophy.NextButton, ball.LoseScreen, ball.UpsPoPUP, ball.RateUsPanel, ball.ChallengePanel,
			ball.RevivePopup, ball.ScoreCard, ball.BG);
		// Each array goes in a call of its own. A reference-type array converts to object[] and
		// becomes the params array itself, so each of its elements is turned off. Mixed in with
		// other arguments, the array would instead be treated as a single item.
		Off(ball.Scoreoard);
		Off(ball.EndlessHighScore);
		Off(ball.NextButtons);
		Off(ball.RunTextsNeeded);
		Off(hud.SelectedTeamEleven);
		Off(opposite.playingEleven);
	}

	static T Add<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	static void Off(params object[] items)
	{
		// Anything that is not a GameObject is cast to Component. A null item, or an item of any
		// other type, throws.
		foreach (object item in items) (item as GameObject ?? ((Component)item).gameObject).SetActive(false);
	}

	static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType;
			// Fields that already hold a value are skipped, and value-type fields always do.
			// Strings are null but not Made, so they stay null.
			if (field.GetValue(component) != null) continue;
			if (type.IsArray) {
				// Every null array becomes 12 entries. An int[] field gets 12 zeros, and a
				// string[] field gets 12 nulls.
				Array items = Array.CreateInstance(type.GetElementType(), 12);
				if (Made(type.GetElementType()))
					for (int i = 0; i < 12; i++) items.SetValue(Make(type.GetElementType(), field.Name + "[" + i + "]"), i);
				field.SetValue(component, items);
			} else if (Made(type)) {
				field.SetValue(component, Make(type, field.Name));
			}
		}
		return component;
	}

	/// <summary>
	/// True for GameObject and for every Component type, Transform included.
	/// </summary>
	static bool Made(Type type) { return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type); }

	static object Make(Type type, string name)
	{
		GameObject go = new GameObject(name);
		if (type == typeof(GameObject)) return go;
		// Every GameObject already has a Transform, so a Transform field gets the new object's
		// own. Any other component is added and then filled in turn, so nested fields are built
		// the same way.
		return type == typeof(Transform) ? go.transform : Fill(go.AddComponent(type));
	}
}
