/*
 * Fills the engine with one scene's objects when Engine.Load hands Build a scene name; Host.Start
 * registers Build for that. Each builder makes objects through New, which records them in the
 * shared scene list. Build then adds that list to the engine in creation order, so each recorded
 * object gets Awake before Load starts the behaviours, and clears the list for the next scene.
 * Objects made with new GameObject directly, such as the ball, the laser and the falling objects,
 * stay out of the list and serve only as originals for clones.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the three scenes as the editor would hold them: named objects, their components, and the
/// prefabs and objects wired into the scripts' fields. Prefabs are never added to the scene.
/// </summary>
public static class Scenes
{
	static readonly List<GameObject> scene = new List<GameObject>();

	public static void Build(string name)
	{
		// An unknown name builds an empty scene but is still announced on the console.
		if (name == "mainMenu")
			Menu();
		else if (name == "game")
			Game();
		else if (name == "sceneGameOver")
			GameOver();
		foreach (var obj in scene)
			Engine.Add(obj);
		scene.Clear();
		System.Console.WriteLine("scene " + name);
	}

	static void Menu()
	{
		var menu = New("Menu");
		menu.AddComponent<GetHs>().hs = Label("HighScore");
		menu.AddComponent<change_script>().hs = Label("LastScore");
		menu.AddComponent<ExitG>();
	}

	static void GameOver()
	{
		New("GameOver").AddComponent<change_script>().hs = Label("YourScore");
	}

	static void Game()
	{
		var controllerObject = New("GameController");
		var panel = New("PausePanel");
		var canonDef = New("canon_def");
		var canonSpawn = New("CanonSpawn", 0, -3).transform;
		var laserEnd = New("LaserEnd", 0, 8).transform;
		var blast = New("Blast", 0, 2).transform;
		var shieldSpot = New("ShieldSpot", 0, -2).transform;

		// Laser and BALL skip New, so GameObject.Find never sees them, and the tests look for
		// their clones, BALL(Clone) and Laser(Clone).
		var laser = new GameObject("Laser");
		laser.AddComponent<LineRenderer>();
		var beam = laser.AddComponent<laserScript>();
		beam.startPoint = canonSpawn;
		beam.endPoint = laserEnd;

		var ball = new GameObject("BALL");
		ball.AddComponent<Rigidbody>();
		var hits = ball.AddComponent<CanonballScript2>();
		hits.BOMB = new GameObject("explosion");
		hits.BOMB1 = new GameObject("explosion1");
		hits.BOMB2 = new GameObject("explosion2");
		hits.PU = new GameObject("glow");
		hits.PU2 = new GameObject("burstGlow");
		hits.SHIELD = new GameObject("shield_0");
		hits.t1 = blast;
		hits.respwnShield = shieldSpot;

		controllerObject.AddComponent<AudioSource>();
		var controller = controllerObject.AddComponent<GameControllerScript>();
		controller.panel = panel;
		controller.scorer = Label("Score");
		controller.canonFire = Clip("cannon");
		controller.canonFire2 = Clip("laser");
		controller.canon_def = canonDef;
		controller.Canonball = ball;
		controller.Laser = laser;
		controller.Canonballspawn = canonSpawn;

		New("Image").AddComponent<Image>();
		New("HEALTHBAR").AddComponent<Image>();
		// Set before any script has run, so no slider listener hears this starting value of 150.
		New("Slider").AddComponent<Slider>().value = 150;

		var pause = panel.AddComponent<PauseControl>();
		pause.Myscore = Label("YourScore");
		pause.hs = Label("ScoreToBeat");

		var canon = New("canon", 0, -4);
		canon.AddComponent<CanonballScript>();
		canon.AddComponent<Rigidbody>();

		var autoFire = New("AutoFire").AddComponent<AutoFire>();
		autoFire.Canonball = ball;
		autoFire.Canonballspawn = New("AutoSpawn", -2, -3).transform;
		autoFire.Canonballspawn1 = New("AutoSpawn1", 2, -3).transform;
		autoFire.Canonballspawn2 = New("AutoSpawn2", 4, -3).transform;

		var cityObject = New("City", 0, -5);
		cityObject.AddComponent<AudioSource>();
		var city = cityObject.AddComponent<CityCollide>();
		city.canonFire = Clip("impact");
		city.Effect1 = new GameObject("fire");
		var res = new Transform[12];
		// Res1 sits at x = -6 and Res12 at x = 5, one unit apart on the city's row at y = -5.
		for (int i = 0; i < 12; i++)
			res[i] = New("Res" + (i + 1), i - 6, -5).transform;
		(city.Res1, city.Res2, city.Res3, city.Res4, city.Res5, city.Res6) = (res[0], res[1], res[2], res[3], res[4], res[5]);
		(city.Res7, city.Res8, city.Res9, city.Res10, city.Res11, city.Res12) = (res[6], res[7], res[8], res[9], res[10], res[11]);

		var spawner = New("Spawner", 0, 6).AddComponent<spawnscript>();
		// The order fixes the slot numbers the tests pass to Drop: 0 is shiled_0, 2 is
		// asteroid_material and 4 is asteroid_01_no_moblur_0.
		spawner.gameObject = new[] { "shiled_0", "powerBurst_0", "asteroid_material", "powerMaxShot_0", "asteroid_01_no_moblur_0" }.Select(Falling).ToArray();
		spawner.spawnMin = 1;
		spawner.spawnMax = 3;

		var plane = New("Plane", 8, 4);
		plane.AddComponent<PlaneMovement>().speed = 2;
		plane.AddComponent<Rigidbody>();
		var background = New("Background");
		background.AddComponent<scroll>();
		background.AddComponent<Renderer>();
		New("Boundary").AddComponent<Col>();
	}

	static GameObject New(string name, float x = 0, float y = 0)
	{
		var obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		scene.Add(obj);
		return obj;
	}

	/// <summary>
	/// The object's name is what Show prints and what the tests read the text by.
	/// </summary>
	static Text Label(string name) => New(name).AddComponent<Text>();

	/// <summary>
	/// AudioSource prints this name, as in "sound cannon".
	/// </summary>
	static AudioClip Clip(string name) => new AudioClip { name = name };

	static GameObject Falling(string name)
	{
		var prefab = new GameObject(name);
		prefab.AddComponent<Rigidbody>();
		prefab.AddComponent<asteroid_movement>();
		return prefab;
	}
}
