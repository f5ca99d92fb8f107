using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part that Unity plays: builds what a logo scene holds for its script and describes
/// the script's state, for the start and the tests.
/// </summary>
public static class Scene {
	/// <summary>
	/// A new Logo11 or Logo21 (null for any other name) with its fields wired to fresh objects as
	/// the scene has them: every light at 0, the logo at alpha 0, Logotype at z 0 and BlackFon
	/// black at alpha 1, since the scene opens from black.
	/// </summary>
	public static MonoBehaviour Build(string script) {
		MonoBehaviour behaviour = script == "Logo11" ? new Logo11() : script == "Logo21" ? new Logo21() : null;
		if (behaviour == null) {
			return null;
		}
		foreach (FieldInfo field in behaviour.GetType().GetFields()) {
			if (field.FieldType.IsClass) {
				field.SetValue(behaviour, Activator.CreateInstance(field.FieldType));
			}
		}
		GUITexture fon = ((dynamic)behaviour).BlackFon;
		fon.color.a = 1;
		return behaviour;
	}
	
	/// <summary>Ticks the named box, as the inspector does; false if the script has none.</summary>
	public static bool Tick(MonoBehaviour behaviour, string name) {
		FieldInfo field = behaviour.GetType().GetField(name);
		if (field == null) {
			return false;
		}
		field.SetValue(behaviour, true);
		return true;
	}
	
	public static string Styles(MonoBehaviour behaviour) {
		return string.Join(", ", behaviour.GetType().GetFields().Where(f => f.Name.StartsWith("This_Style_")).Select(f => f.Name.Substring("This_Style_".Length)));
	}
	
	/// <summary>
	/// The simulated time, Zapusk, FonStopped, BlackFon's alpha, each light's intensity and, for
	/// Logo21, the logo's alpha and Logotype's z.
	/// </summary>
	public static string Describe(MonoBehaviour behaviour) {
		dynamic script = behaviour;
		string line = $"{PlayerLoop.time,5:0.00} s  Zapusk={script.Zapusk} FonStopped={script.FonStopped} BlackFon.a={script.BlackFon.color.a:0.00}";
		foreach (FieldInfo field in behaviour.GetType().GetFields().Where(f => f.FieldType == typeof(Light))) {
			line += $" {field.Name}={((Light)field.GetValue(behaviour)).intensity:0.00}";
		}
		if (behaviour is Logo21 logo) {
			line += $" RalraRel.a={logo.RalraRel.color.a:0.00} Logotype.z={logo.Logotype.transform.position.z:0.00}";
		}
		return line;
	}
}
