/*
 * Builds small scenes from code and checks how the coin, the hazard and the random mover react
 * when other named objects are moved onto them.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The coin, the hazard and the randomly moving object sit in none of the three scenes; each test
/// places one as a scene would, with the objects that it finds by name.
/// </summary>
public class SceneObjectTests : GameTest
{
	static GameObject Make(string name, float x, float y, float z = 0f)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Registers the builder under the scene name test and loads it, so each Play call rebuilds
	/// every object; it then runs 0.1 seconds before the test moves anything.
	/// </summary>
	static void Play(System.Action scene)
	{
		Engine.scenes["test"] = scene;
		Engine.Load("test");
		Do("wait 0.1");
	}

	static GameObject Toucher(string name)
	{
		// Placed at (10, 10), away from everything the tests build, so it touches nothing until a
		// move puts it somewhere.
		var go = Make(name, 10f, 10f);
		go.AddComponent<Collider>();
		return go;
	}

	/// <summary>
	/// The player's movement script, which the coin looks for by name; it counts the coins it is told of.
	/// </summary>
	class PlayerMovement : MonoBehaviour
	{
		/// <summary>
		/// Static, so it outlives scene loads, which is why the coin scene sets it back to zero
		/// itself.
		/// </summary>
		public static int coinsCollected;

		void CoinCollected() => coinsCollected++;
	}

	[Fact]
	public void ACoinTouchedByPlayerAddsOneToCoinsAndIsGone()
	{
		System.Action scene = () =>
		{
			PlayerMovement.coinsCollected = 0;
			Toucher("Player").AddComponent<PlayerMovement>();
			var coin = Make("Coin", 0f, 0f);
			coin.AddComponent<Collider>().isTrigger = true;
			coin.AddComponent<CoinBehaviour>();
		};
		Play(scene);
		Do("move Player 0 0", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerMovement.coinsCollected);
		Assert.False(Active("Coin"));
		// Starting from 5, the second run expects 6, so the coin adds one to the stored count
		// rather than setting it.
		PlayerPrefs.SetInt("Coins", 5);
		Play(scene);
		Do("move Player 0 0");
		Assert.Equal(6, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void AHazardDiesOnlyByTheBulletOrTheSword()
	{
		Play(() =>
		{
			var sounds = Make("Sounds", 0f, 0f).AddComponent<Sounds>();
			sounds.dead = Make("DeadSound", 0f, 0f).AddComponent<AudioSource>();
			Make("GeneralScripts", 0f, 0f);
			var effect = Make("DieEffect", 0f, 0f);
			var points = Make("KillPoints", 0f, 0f);
			// Taken out of the scene so they serve only as templates; the later asserts look for
			// their (Clone) copies.
			Engine.objects.Remove(effect);
			Engine.objects.Remove(points);
			// Five units apart, so the bullet reaches only Hazard1 and the sword only Hazard2.
			foreach (var (name, x) in new[] { ("Hazard1", 0f), ("Hazard2", 5f) })
			{
				var hazard = Make(name, x, 0f).AddComponent<DangerObject>();
				hazard.gameObject.AddComponent<Collider>().isTrigger = true;
				hazard.Particles_dangerObjectDie = effect;
				hazard.text_dangerObjectKillPoints = points;
			}
			Toucher("Stone");
			Toucher("Bullet1(Clone)");
			Toucher("Sword");
		});
		Do("move Stone 0 0", "wait 0.1");
		Assert.True(Active("Hazard1"));
		Assert.DoesNotContain("sound: DeadSound", Output);
		Do("move Bullet1(Clone) 0 0", "move Sword 5 0", "wait 0.1");
		Assert.False(Active("Hazard1") || Active("Hazard2"));
		Assert.True(Active("DieEffect(Clone)") && Active("KillPoints(Clone)"));
		Assert.Contains("sound: DeadSound", Output);
	}

	[Fact]
	public void TheRandomlyMovingObjectStaysInItsRangeAndKeepsItsZ()
	{
		// Starts at (10, 10, 4), outside the range checked below, so the test passes only if the
		// object has moved into it.
		Play(() => Make("Mover", 10f, 10f, 4f).AddComponent<playerRandomMovement>());
		Do("wait 1");
		var p = GameObject.Find("Mover").transform.position;
		Assert.InRange(p.x, -1.5f, 1.5f);
		Assert.InRange(p.y, -3.3f, 0.1f);
		Assert.Equal(4f, p.z);
	}
}
