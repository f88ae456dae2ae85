// A stand-in for the Unity engine's UI: texts, filled images and a slider that calls its listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		float fill = 1;

		/// <summary>Kept between 0 and 1.</summary>
		public float fillAmount
		{
			get => fill;
			set => fill = Math.Clamp(value, 0, 1);
		}
	}

	public class Slider : Component
	{
		float current;

		public SliderEvent onValueChanged = new SliderEvent();

		public float value
		{
			get => current;
			set
			{
				if (value == current)
					return;
				current = value;
				onValueChanged.Invoke(value);
			}
		}

		public class SliderEvent
		{
			readonly List<Action<float>> listeners = new List<Action<float>>();

			public void AddListener(Action<float> call) => listeners.Add(call);

			internal void Invoke(float value)
			{
				foreach (var call in listeners)
					call(value);
			}
		}
	}
}
