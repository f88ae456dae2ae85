// A stand-in for the Unity engine: the base of every engine object, with Instantiate and Destroy.
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone(position, rotation);
		}

		public static void Destroy(Object obj, float t = 0)
		{
			if (obj is not GameObject target)
				return;
			if (t > 0)
				Engine.DestroyLater(target, Time.time + t);
			else
				Engine.Remove(target);
		}
	}
}
