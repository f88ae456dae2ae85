using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as the example does, from a known state, and plays it with the example's
/// commands and the contacts physics would report.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		State.running = true;
		GameControllerScript.canonrotation = 150;
		CityCollide.health = 1;
		asteroid_movement.speed = 3;
		PlayerPrefs.SetInt("highscore", 0);
		PlayerPrefs.SetInt("justAscore", 0);
		UnityEngine.Random.InitState(1);
		Host.Start();
	}

	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Host.Do(line);
	}

	protected static void Game() => Do("click Menu NextScene game", "wait 0.1");

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static int Count(string name) => Engine.Objects.Count(o => o.name == name);

	protected static bool Gone(GameObject obj) => !Engine.Objects.Contains(obj);

	protected static string Text(string name) => Find(name).GetComponent<Text>().text;

	protected static Vector3 Velocity(string name) => Find(name).GetComponent<Rigidbody>().velocity;

	protected static void Hit(GameObject a, string b) => Engine.Contact(a, Find(b));

	/// <summary>Drops a clone of the Spawner's prefab in that slot, where the Spawner puts it.</summary>
	protected static GameObject Drop(int slot)
	{
		var spawner = Find("Spawner").GetComponent<spawnscript>();
		return (GameObject)UnityEngine.Object.Instantiate(spawner.gameObject[slot], spawner.transform.position, Quaternion.identity);
	}
}
