// Builds the three scenes that the scripts load by name, and the effects that they load from
// Resources. There is no art: every object is a blank placeholder, laid out so that taps land.
using UnityEngine;

/// <summary>
/// Scene builders run inside Engine.Load while building is set, so positions set here fire no
/// trigger messages, and the scripts' fields are filled before any Awake.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Grounds go on this layer and each whatIsGround is 1 &lt;&lt; 8 = 256, so OverlapCircle with
	/// that mask matches ground colliders only.
	/// </summary>
	const int groundLayer = 8;

	/// <summary>
	/// Must run before Engine.Load looks a scene up; running it again just replaces the same keys.
	/// </summary>
	public static void Register()
	{
		foreach (var name in new[] { "Particles_Score1", "Particles_Score2", "Particles_-4", "Particles_+1sec" })
		{
			// Kept out of the scene list, Resources.Load hands it to Instantiate, which copies
			// both added components onto each clone.
			var effect = Prefab(name);
			effect.AddComponent<ParicleDestroyScript>();
			effect.AddComponent<AudioSource>();
			Engine.resources[name] = effect;
		}
		Engine.scenes["acc_mainMenuScene"] = MainMenuScene;
		Engine.scenes["acc_mainGameScene"] = MainGameScene;
		Engine.scenes["acc_mainGame_2Players"] = MainGame2PlayersScene;
	}

	static void MainMenuScene()
	{
		// At z -10 with orthographicSize 5 on the 800 by 480 screen, this camera shows x within
		// about ±8.33 and y within ±5.
		Make("Main Camera", 0f, 0f, null, -10f).AddComponent<Camera>();
		var menu = Make("MainMenu", 0f, 0f).AddComponent<MainMenu>();
		SoundsObject();
		// Centres 1.5 apart with height 1 keep the boxes apart: y 2 spans 1.5 to 2.5, and y 0.5
		// spans 0 to 1.
		Button("1PlayGameButton", 0f, 2f);
		Button("2PlayGameButton", 0f, 0.5f);
		menu.exitGameButton = Button("ExitGameButton", 0f, -1f);
		menu.restorePurchasesButton = Button("RestorePurchasesButton", 0f, -2.5f);
		StoreObjects();
	}

	static void MainGameScene()
	{
		Make("Main Camera", 0f, 0f, null, -10f).AddComponent<Camera>();
		var game = Make("MainGame", 0f, 0f).AddComponent<MainGame>();
		game.score3DText = Text("ScoreText", -6f, 4f);
		game.timer3DText = Text("TimerText", 6f, 4f);
		game.oneJumpButton = Button("1JumpButton", -6f, -4f);
		game.twoJumpButton = Button("2JumpButton", 6f, -4f);
		// While MainGame.Awake keeps the popup hidden, its child buttons count as inactive, so
		// Find and tap hit tests skip them.
		game.PostGamePopUp = Make("PostGamePopUp", 0f, 2f);
		Button("PlayAgainButton", -2.5f, 2f, game.PostGamePopUp);
		Button("MainMenuButton", 2.5f, 2f, game.PostGamePopUp);
		SoundsObject();
		var fish = Fish("Fish", 0f);
		var player = fish.AddComponent<PlayerScript>();
		player.oneJumpForce = 300;
		player.twoJumpForce = 450;
		player.groundCheck = fish.transform;
		player.whatIsGround = 1 << groundLayer;
		// A 1 by 1 fish overlaps this 8 by 1 trigger when its centre is within 4.5 in x and within
		// 1 in y, so move Fish 0 -2 sends OnTriggerEnter2D to both objects.
		player.destroyerScript = Trigger("FishDestroyer", 0f, -2.5f).AddComponent<DestroyerScript>();
		Make("Spanner", 8f, -1f).AddComponent<SpannerScript>().bases = new[] { Prefab("Base4"), Prefab("Base6"), Prefab("NoBase") };
		var ready = Make("ReadyPopUp", 0f, 1f);
		ready.AddComponent<ReadyPopupScript>();
		Text("PreGamePopUpText", 0f, 1f, ready).gameObject.AddComponent<PreGamePopUpText>();
		// Width 1: at y 0 the fish reaches it when x is strictly between 2 and 4.
		Trigger("TimePickup", 3f, 0f, 1f).AddComponent<TimerScript>();
	}

	/// <summary>
	/// camera1 shows the left half of the screen and player 1's world around y = 0; camera2 the
	/// right half and player 2's world around y = 100.
	/// </summary>
	static void MainGame2PlayersScene()
	{
		// There is no Main Camera, and camera1 is built first, so Camera.main gives it.
		var game = Make("MainGame_2Players", 0f, 0f).AddComponent<MainGame_2Players>();
		game.camera1 = Make("camera1", 0f, 0f, null, -10f).AddComponent<Camera>();
		// Each half-width camera shows x within about ±4.17; a tap on P2OneJumpButton at (-3, 96)
		// falls outside camera1's rect and lands through camera2 at screen point (456, 48).
		game.camera1.rect = new Rect(0f, 0f, 0.5f, 1f);
		game.camera2 = Make("camera2", 0f, 100f, null, -10f).AddComponent<Camera>();
		game.camera2.rect = new Rect(0.5f, 0f, 0.5f, 1f);
		game.player1Score3DText = Text("Score1Text", -3f, 4f);
		game.player2Score3DText = Text("Score2Text", -3f, 104f);
		game.player1Wins3DText = Text("Wins1Text", 0f, 4f);
		game.player2Wins3DText = Text("Wins2Text", 0f, 104f);
		game.timer13DText = Text("Timer1Text", 3f, 4f);
		game.timer23DText = Text("Timer2Text", 3f, 104f);
		game.p1OneJumpButton = Button("P1OneJumpButton", -3f, -4f);
		game.p1TwoJumpButton = Button("P1TwoJumpButton", 3f, -4f);
		game.p2OneJumpButton = Button("P2OneJumpButton", -3f, 96f);
		game.p2TwoJumpButton = Button("P2TwoJumpButton", 3f, 96f);
		game.player1winPopUp = Make("Player1WinPopUp", 0f, 1f);
		game.player1loosePopUp = Make("Player1LoosePopUp", 0f, 1f);
		game.player2winPopUp = Make("Player2WinPopUp", 0f, 101f);
		game.player2loosePopUp = Make("Player2LoosePopUp", 0f, 101f);
		game.drawPopUp = Make("DrawPopUp", 0f, 1f);
		game.PostGamePopUp = Make("PostGamePopUp", 0f, 2f);
		// Two objects share the name PlayAgainButton; GameObject.Find gives the first, at y 2.
		Button("PlayAgainButton", -2.5f, 2f, game.PostGamePopUp);
		Button("MoreGamesButton", 0f, 2f, game.PostGamePopUp);
		Button("MainMenuButton", 2.5f, 2f, game.PostGamePopUp);
		// Positions are world positions, so this child stays at y 102 in player 2's half.
		Button("PlayAgainButton", -2.5f, 102f, game.PostGamePopUp);
		game.removeAdsButton = Button("RemoveAdsButton", 0f, 102f, game.PostGamePopUp);
		game.rateGameButton = Button("RateGameButton", 2.5f, 102f, game.PostGamePopUp);
		game.PreGamePopUp = Make("PreGamePopUp", 0f, 0f);
		var ready1 = Make("ReadyPopUp1", 0f, 1f, game.PreGamePopUp);
		ready1.AddComponent<ReadyPopupScript_2Player>();
		Text("PreGamePopUpText_Player1", 0f, 1f, ready1).gameObject.AddComponent<PreGamePopUpText_Player1>();
		var ready2 = Make("ReadyPopUp2", 0f, 101f, game.PreGamePopUp);
		ready2.AddComponent<ReadyPopupScript_2Player>();
		Text("PreGamePopUpText_Player2", 0f, 101f, ready2).gameObject.AddComponent<PreGamePopUpText_Player2>();
		SoundsObject();
		var fish1 = Fish("Fish1", 0f);
		var player1 = fish1.AddComponent<Player1Script>();
		player1.oneJumpForce = 300;
		player1.twoJumpForce = 450;
		player1.groundCheck = fish1.transform;
		player1.whatIsGround = 1 << groundLayer;
		player1.destroyerScript = Trigger("Fish1Destroyer", 0f, -2.5f).AddComponent<DestroyerScript>();
		var fish2 = Fish("Fish2", 100f);
		fish2.AddComponent<Renderer>();
		var player2 = fish2.AddComponent<Player2Script>();
		player2.oneJumpForce = 300;
		player2.twoJumpForce = 450;
		player2.groundCheck = fish2.transform;
		player2.whatIsGround = 1 << groundLayer;
		player2.destroyerScript = Trigger("Fish2Destroyer", 0f, 97.5f).AddComponent<DestroyerScript>();
		Make("Spanner1", 3f, -1f).AddComponent<Spanner1Script>().bases = new[] { Prefab("Base"), Prefab("NoBase") };
		Make("Spanner2", 3f, 99f).AddComponent<Spanner2Script>().bases = new[] { Prefab("Base"), Prefab("NoBase") };
		StoreObjects();
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null, float z = 0f)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// An object that is no part of the scene, for Instantiate to copy.
	/// </summary>
	static GameObject Prefab(string name)
	{
		// The constructor adds every object to the scene list; once removed, this template is
		// never found, awoken or updated, and when Load clears the list the spanner fields or
		// Engine.resources still keep it.
		var go = new GameObject(name);
		Engine.objects.Remove(go);
		return go;
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		// z -1 puts buttons ahead of objects at z 0, since GetRayIntersection takes the lowest z
		// among overlapping boxes.
		var go = Make(name, x, y, parent, -1f);
		go.AddComponent<Collider2D>().size = new Vector2(2f, 1f);
		return go;
	}

	static TextMesh Text(string name, float x, float y, GameObject parent = null) => Make(name, x, y, parent, -1f).AddComponent<TextMesh>();

	static GameObject Trigger(string name, float x, float y, float width = 8f)
	{
		var go = Make(name, x, y);
		var collider = go.AddComponent<Collider2D>();
		collider.isTrigger = true;
		collider.size = new Vector2(width, 1f);
		return go;
	}

	/// <summary>
	/// A fish standing on its own ground, which is grounded within 0.2 of the fish.
	/// </summary>
	static GameObject Fish(string name, float y)
	{
		// The 4 by 1 ground's top is at y - 0.1, so Distance from the fish centre is 0.1; neither
		// collider is a trigger, so they send each other no messages.
		var ground = Make(name + "Ground", 0f, y - 0.6f);
		ground.layer = groundLayer;
		ground.AddComponent<Collider2D>().size = new Vector2(4f, 1f);
		var fish = Make(name, 0f, y);
		fish.AddComponent<Rigidbody2D>();
		fish.AddComponent<Collider2D>();
		return fish;
	}

	static void SoundsObject()
	{
		// MainGame.Awake finds this object by the name Sounds; each child source prints its own
		// name when played.
		var sounds = Make("Sounds", 0f, 0f).AddComponent<Sounds>();
		sounds.touch = Make("TouchSound", 0f, 0f, sounds.gameObject).AddComponent<AudioSource>();
		sounds.jump = Make("JumpSound", 0f, 0f, sounds.gameObject).AddComponent<AudioSource>();
		sounds.dead = Make("DeadSound", 0f, 0f, sounds.gameObject).AddComponent<AudioSource>();
		sounds.spawn = Make("SpawnSound", 0f, 0f, sounds.gameObject).AddComponent<AudioSource>();
	}

	static void StoreObjects()
	{
		Make("ChartboostPersistentObject", 0f, 0f).AddComponent<ChartboostPersistentObject>();
		Make("IAPPersistentObject", 0f, 0f).AddComponent<IAPPersistentObject>();
	}
}
