// One test a job, each from the scene that Game.Load sets up.
using UnityEngine;
using Xunit;

public class GameTests
{
	static void Play(int frames, params float[] state)
	{
		Input.state = state;
		for (int i = 0; i < frames; i++) Engine.Step(0.1f);
	}

	/// <summary>
	/// Returns the first object in the scene with that name, or null when none is left.
	/// </summary>
	static GameObject Find(string name) => Engine.scene.Find(g => g.name == name);

	[Fact]
	public void PlayerMovesAndShootsAtTheMouseAndTheCameraFollows()
	{
		var player = Game.Load();
		// With the spawner gone, its repeating calls are skipped, because Step only runs repeats
		// whose object is still in the scene.
		Engine.scene.Remove(Find("Spawner"));
		// One frame moving right with a click at (0, 4), so one bullet exists to check.
		Play(1, 1, 0, 0, 4);
		Assert.Equal(new Vector2(0, 5), Find("Bullet").GetComponent<Rigidbody2D>().velocity);
		Play(11, 1, 0);
		Assert.Null(Find("Bullet"));
		Assert.Equal(6, player.transform.position.x);
		Assert.Equal(new Vector3(5.5f, 0, -10), Find("Camera").transform.position);
	}

	[Fact]
	public void EnemyShootsThePlayerWhoDiesOnTheThirdHitAfterAHeal()
	{
		var player = Game.Load();
		Play(1, 0, 0);
		var enemy = Find("Enemy");
		// Leaves only the player and one enemy, which drops the spawner and any bullets, so the
		// hits counted later come only from this enemy.
		Engine.scene.RemoveAll(g => g != player && g != enemy);
		enemy.transform.position = new(0, 2, 0);
		enemy.GetComponent<Movement_final>().speed = 0;
		player.SendMessage("Damage", 1f);
		player.SendMessage("Heal", 5f);
		Play(45, 0, 0);
		Assert.Contains(player, Engine.scene);
		Play(20, 0, 0);
		Assert.Equal([enemy], Engine.scene);
	}

	[Fact]
	public void SpawnerSendsGrowingWavesUntilTheCap()
	{
		Game.Load();
		// Each pair gives more frames to play and the enemy total expected afterwards; the frames
		// add up across pairs, so the checks come after 1, 52 and 252 frames.
		foreach (var (frames, enemies) in new[] { (1, 1), (51, 3), (200, 11) })
		{
			Play(frames, 0, 0);
			Assert.Equal(enemies, GameObject.FindGameObjectsWithTag("Enemy").Length);
		}
	}
}
