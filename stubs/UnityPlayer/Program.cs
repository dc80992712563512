// Stand-in for the Unity player: loads scene 0 and runs the game one frame after each typed
// command, feeding it the clicks, keys and contacts that a screen, a keyboard and the physics
// engine would. Ends at the end of input or on Application.Quit, saving PlayerPrefs.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlike the Unity player, which runs frames on its own clock and reads real devices, nothing here
/// moves on between commands. A frame runs only after a command whose handler returns true. The
/// commands show and frames, an empty line and refused commands add no extra frame, so a test gets
/// exactly as many frames as its commands ask for.
/// </summary>
static class Program {
	static void Main() {
		Scenes.Register();
		Engine.Load(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			try {
				if (Run(line.Trim().Split(' ', 2))) Engine.Frame();
			} catch (Exception e) {
				if (e is TargetInvocationException) e = e.InnerException;
				Console.WriteLine("Error: " + e.GetType().Name + ": " + e.Message);
			}
		}
		PlayerPrefs.Save();
	}

	// Carries out one command; true when a frame follows it.
	static bool Run(string[] command) {
		string arg = command.Length > 1 ? command[1] : null;
		switch (command[0]) {
			case "": return false;
			case "click": return Click(arg);
			case "down": return Pedal(arg, true);
			case "up": return Pedal(arg, false);
			case "type": return Type(arg);
			case "key": return Key(arg, Input.Press);
			case "unkey": return Key(arg, Input.Release);
			case "tap":
				Input.Tap();
				return true;
			case "frames":
				if (!int.TryParse(arg, out int n)) return Say("frames takes a number");
				for (int i = 0; i < n && !Engine.quit; i++) Engine.Frame();
				return false;
			case "touch": return Contact(arg, "Enter2D");
			case "leave": return Contact(arg, "Exit2D");
			case "air": return Wheels("OnCollisionExit2D");
			case "land": return Wheels("OnCollisionEnter2D");
			case "show":
				Show(arg);
				return false;
			default: return Say("unknown command: " + command[0]);
		}
	}

	static bool Say(string answer) {
		Console.WriteLine(answer);
		return false;
	}

	static GameObject Named(string name) {
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	static bool Click(string name) {
		var target = Named(name);
		if (target == null) return Say("no " + name + " in the scene");
		// A car still under its lock: the pointer lands on the lock.
		if (Scenes.covers.TryGetValue(target, out var cover) && Engine.objects.Contains(cover) && cover.activeInHierarchy) target = cover;
		var button = target.GetComponent<Button>();
		if (button == null) return Say(target.name + " is not a button");
		if (!target.activeInHierarchy) return Say(target.name + " is not active");
		if (!button.interactable) return Say(target.name + " is not interactable");
		button.onClick.Invoke();
		return true;
	}

	static bool Pedal(string name, bool pressed) {
		var pedal = Named(name)?.GetComponent<onclick>();
		if (pedal == null) return Say("no pedal " + name + " in the scene");
		if (!pedal.gameObject.activeInHierarchy) return Say(name + " is not active");
		if (pressed) pedal.OnClick(); else pedal.OnStopClick();
		return true;
	}

	static bool Type(string arg) {
		var part = (arg ?? "").Split(' ', 2);
		var field = Named(part[0])?.GetComponent<InputField>();
		if (field == null) return Say("no input field " + part[0] + " in the scene");
		if (!field.gameObject.activeInHierarchy || !field.interactable) return Say(part[0] + " takes no input now");
		field.text = part.Length > 1 ? part[1] : "";
		return true;
	}

	static bool Key(string name, Action<KeyCode> action) {
		if (!Enum.TryParse(name, out KeyCode key)) return Say("no key " + name);
		action(key);
		return true;
	}

	// The car being driven meets or leaves an object: a trigger or a solid contact.
	static bool Contact(string name, string phase) {
		if (Scenes.run == null) return Say("no car is being driven");
		var other = GameObject.Find(name ?? "")?.GetComponent<Collider2D>();
		if (other == null) return Say("nothing named " + name + " to touch");
		var car = Scenes.run.player.gameObject;
		if (other.isTrigger) car.SendMessage("OnTrigger" + phase, other);
		else car.SendMessage("OnCollision" + phase, new Collision2D(other.gameObject));
		return true;
	}

	static bool Wheels(string message) {
		if (Scenes.run == null) return Say("no car is being driven");
		foreach (var wheel in Scenes.run.player.yer) wheel.gameObject.SendMessage(message, new Collision2D(Scenes.ground));
		return true;
	}

	static void Show(string name) {
		if (name == null) {
			foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Text>() != null)) {
				Console.WriteLine(o.name + ": " + o.GetComponent<Text>().text);
			}
			return;
		}
		var target = Named(name);
		if (target == null) {
			Say("no " + name + " in the scene");
			return;
		}
		string state = name + ": " + (target.activeInHierarchy ? "active" : "inactive")
			+ ", position " + target.transform.position + ", rotation " + target.transform.eulerAngles.z.ToString("0.##");
		foreach (var c in target.Components) {
			if (c is Text t) state += ", text \"" + t.text + "\"";
			if (c is InputField f) state += ", text \"" + f.text + "\"";
			if (c is Image i) state += ", colour " + i.color;
			if (c is Selectable s) state += ", interactable " + s.interactable;
			if (c is SpriteRenderer r) state += ", sprite " + r.sprite?.name;
			if (c is AudioSource a) state += ", volume " + a.volume + ", pitch " + a.pitch.ToString("0.###") + ", playing " + a.isPlaying;
		}
		Console.WriteLine(state);
	}
}
