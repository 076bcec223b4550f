// Does Unity's part: sets up the scene and its prefabs, and plays a frame of 0.1 s for each line read.
using System;
using System.Linq;
using UnityEngine;

public static class Game
{
	public static GameObject Load()
	{
		Engine.scene.Clear();
		var bullet = new GameObject("Bullet", new Rigidbody2D(), new Collider2D(), new Movement_final(), new Damage_on_touch());
		// Unit builds a prefab that is not yet in the scene; it sets tag and layer to the unit's
		// name, so the player and the enemy sit on different layers, and the engine's step only
		// checks overlaps between colliders on different layers.
		GameObject Unit(string name, Component brain) => new(name, new Rigidbody2D(), new Collider2D(), new Movement_final(), new Health_final(), new Shoot_final { bullet_prefab = bullet }, brain) { tag = name, layer = LayerMask.NameToLayer(name) };
		// Only instances made by Instantiate join Engine.scene, so the bullet and enemy prefabs
		// stay out of the scene and are only copied.
		var player = GameObject.Instantiate(Unit("Player", new player_input_final()), default, Quaternion.identity);
		Camera.main = GameObject.Instantiate(new("Camera", new Camera(), new Camera_follow { player = player }), default, Quaternion.identity).GetComponent<Camera>();
		var enemy = Unit("Enemy", new Basic_AI_final { shoot_frequency = 2, movement_frequency = 1 });
		GameObject.Instantiate(new("Spawner", new EnemySpawner { enemy_prefab = enemy, spawn_min = new(-8, -8), spawn_max = new(8, 8) }), default, Quaternion.identity);
		return player;
	}

	static void Main()
	{
		Load();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			// The first two numbers on a line are the horizontal and vertical axes; a line with
			// four numbers, such as "1 0 0 4", also counts as a click at mouse position (0, 4). A
			// word that is not a number makes float.Parse throw.
			Input.state = [.. line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(float.Parse)];
			Engine.Step(0.1f);
			// Prints one line per frame, with each object's name and its x and y to one decimal,
			// in scene order.
			Console.WriteLine(string.Join(" ", Engine.scene.Select(g => $"{g.name} {g.transform.position.x:0.0} {g.transform.position.y:0.0}")));
		}
	}
}
