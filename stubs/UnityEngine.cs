// Stand-in for UnityEngine, the Unity engine that hosts these scripts; no registry serves it and it
// is not rebuilt here. It holds only the members that the scripts call, and PlayerLoop, which runs a
// behaviour as Unity's player loop does, on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;
	}
	
	public struct Vector3 {
		public float x, y, z;
	}
	
	public class Transform {
		public Vector3 position;
	}
	
	public class GameObject {
		public Transform transform = new Transform();
	}
	
	public class Light {
		public float intensity;
	}
	
	public class GUITexture {
		public Color color;
	}
	
	public class WaitForSeconds {
		public float seconds;
		
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
	
	public static class Application {
		/// <summary>The level index asked for in this run, -1 while none is. No scene is loaded.</summary>
		public static int loadedLevel = -1;
		
		public static void LoadLevel(int index) {
			loadedLevel = index;
		}
	}
	
	public class MonoBehaviour {
		/// <summary>Runs the routine at once up to its first yield, then leaves it to the player loop.</summary>
		public void StartCoroutine_Auto(IEnumerator routine) {
			PlayerLoop.Resume(routine);
		}
	}
	
	public static class PlayerLoop {
		public const float fixedDeltaTime = 0.02f;
		/// <summary>The simulated time in seconds since the run began.</summary>
		public static float time;
		static List<(float wake, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();
		
		/// <summary>
		/// Calls the behaviour's Start, then its FixedUpdate every fixed step, resuming after each the
		/// coroutines whose WaitForSeconds has passed, until a level is loaded or the given simulated
		/// time runs out. afterStep, if given, is called at the end of every step.
		/// </summary>
		public static void Run(MonoBehaviour behaviour, float seconds, Action afterStep) {
			waiting.Clear();
			time = 0;
			Application.loadedLevel = -1;
			if (Call(behaviour, "Start") is IEnumerator start) {
				Resume(start);
			}
			int steps = (int)Math.Round(seconds / fixedDeltaTime);
			for (int step = 1; step <= steps && Application.loadedLevel < 0; step++) {
				time = step * fixedDeltaTime;
				Call(behaviour, "FixedUpdate");
				foreach (var entry in waiting.ToArray()) {
					// Half a step of slack keeps float rounding from putting a wake-up off by a step.
					if (entry.wake <= time + fixedDeltaTime / 2) {
						waiting.Remove(entry);
						Resume(entry.routine);
					}
				}
				afterStep?.Invoke();
			}
		}
		
		internal static void Resume(IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				waiting.Add((time + (wait == null ? 0 : wait.seconds), routine));
			}
		}
		
		static object Call(MonoBehaviour behaviour, string name) {
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(behaviour, null);
		}
	}
}
