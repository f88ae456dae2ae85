// A stand-in for the Unity engine: the host's side of it. The host adds built objects to the scene,
// runs frames, reports physics contacts and builds each scene that is asked for by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<(float at, GameObject target)> destroys = new List<(float, GameObject)>();
		static readonly List<(float at, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		internal static string pendingLevel;

		/// <summary>Builds the named scene, adding its objects with Add.</summary>
		public static Action<string> SceneBuilder;

		public static IReadOnlyList<GameObject> Objects => live;

		/// <summary>Makes a built object live: its behaviours get Awake.</summary>
		public static void Add(GameObject obj)
		{
			live.Add(obj);
			obj.live = true;
			obj.SendMessage("Awake");
		}

		internal static void Remove(GameObject obj)
		{
			if (!obj.live)
				return;
			obj.live = false;
			live.Remove(obj);
		}

		internal static GameObject Find(string name) => live.FirstOrDefault(obj => obj.name == name);

		internal static void DestroyLater(GameObject obj, float at) => destroys.Add((at, obj));
		internal static void InvokeLater(MonoBehaviour target, string method, float at) => invokes.Add((at, target, method));

		/// <summary>Empties the scene, builds the named one and starts its behaviours.</summary>
		public static void Load(string name)
		{
			foreach (var obj in live)
				obj.live = false;
			live.Clear();
			destroys.Clear();
			invokes.Clear();
			pendingLevel = null;
			Application.loadedLevelName = name;
			SceneBuilder(name);
			StartAll();
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var behaviours = StartAll();
			foreach (var behaviour in behaviours.Where(b => b.gameObject.live))
				behaviour.Send("Update");
			foreach (var due in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(due);
				if (due.target.gameObject.live)
					due.target.Send(due.method);
			}
			foreach (var due in destroys.Where(d => d.at <= Time.time).ToList())
			{
				destroys.Remove(due);
				Remove(due.target);
			}
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		/// <summary>A physics contact: each object gets OnCollisionEnter with the other.</summary>
		public static void Contact(GameObject a, GameObject b)
		{
			a.SendMessage("OnCollisionEnter", new Collision(b));
			b.SendMessage("OnCollisionEnter", new Collision(a));
		}

		static List<MonoBehaviour> StartAll()
		{
			var behaviours = live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started && b.gameObject.live))
			{
				behaviour.started = true;
				behaviour.Send("Start");
			}
			return behaviours;
		}
	}
}
