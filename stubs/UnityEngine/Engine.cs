// Stand-in for the Unity engine's player loop and scene loading, the part of the engine that the
// player (stubs/UnityPlayer) drives: scenes registered by build index, frames that call the
// scripts' lifecycle methods, and the one-line physics step that moves a car by its wheel motor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static int loaded;
		internal static int? toLoad;
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void AddScene(string name, Action build) {
			scenes.Add((name, build));
		}

		// Old objects go, the scene's builder lays out the new ones, then Awake and Start run.
		public static void Load(int buildIndex) {
			objects.Clear();
			started.Clear();
			loaded = buildIndex;
			Console.WriteLine("-- scene \"" + scenes[buildIndex].name + "\" loaded");
			scenes[buildIndex].build();
			StartNew();
		}

		public static void Frame() {
			StartNew();
			if (Time.timeScale > 0) {
				CallAll("FixedUpdate");
				foreach (var car in objects.Where(o => o.activeInHierarchy)) {
					var joint = car.GetComponent<WheelJoint2D>();
					if (joint != null) {
						// Wheel radius 0.5.
						car.transform.position.x += -joint.motor.motorSpeed * Mathf.Deg2Rad * 0.5f * Time.deltaTime;
					}
				}
			}
			CallAll("Update");
			Input.EndFrame();
			if (toLoad is int buildIndex) {
				toLoad = null;
				Load(buildIndex);
			}
		}

		// Awake then Start, once per script, when its object is first active.
		static void StartNew() {
			var fresh = Active().Where(started.Add).ToList();
			foreach (var script in fresh) Call(script, "Awake");
			foreach (var script in fresh) Call(script, "Start");
		}

		static IEnumerable<MonoBehaviour> Active() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Components.OfType<MonoBehaviour>()).ToList();
		}

		static void CallAll(string methodName) {
			foreach (var script in Active()) {
				// A script whose object was switched off or destroyed earlier in this frame is skipped.
				if (script.gameObject.activeInHierarchy && objects.Contains(script.gameObject)) {
					Call(script, methodName);
				}
			}
		}

		// An exception in a script is logged and the frame goes on, as in Unity.
		internal static void Call(MonoBehaviour script, string methodName, params object[] args) {
			var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try {
				method.Invoke(script, method.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + script.GetType().Name + "." + methodName + ")");
			}
		}
	}
}
