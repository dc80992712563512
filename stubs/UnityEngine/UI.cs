// Stand-in for Unity's UI (Text, Image, Selectable, Button, InputField): no screen, only the state
// that one would draw. The player presses buttons through onClick and types into input fields.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Color color = Color.white;
	}

	public class Selectable : Behaviour {
		public bool interactable = true;
	}

	public class Button : Selectable {
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) {
				listeners.Add(call);
			}

			public void Invoke() {
				foreach (var call in listeners) call();
			}
		}
	}

	public class InputField : Selectable {
		public string text = "";
	}
}
