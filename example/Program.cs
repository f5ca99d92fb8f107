// The start: plays Unity's part for one logo script on the engine stand-in of stubs/, with a
// chosen style ticked, and prints a line each time the script's stage or fade changes.
using System;
using UnityEngine;

const string usage = "usage: dotnet run --project example -- Logo11|Logo21 [style] [right]";
MonoBehaviour script = args.Length > 0 ? Scene.Build(args[0]) : null;
if (script == null || args.Length > 3) {
	Console.WriteLine(usage);
	return 1;
}
if (args.Length > 1 && !Scene.Tick(script, "This_Style_" + args[1])) {
	Console.WriteLine($"{args[0]} has no style {args[1]}; its styles are {Scene.Styles(script)}");
	return 1;
}
if (args.Length > 2 && !(args[2] == "right" && Scene.Tick(script, "This_Right_Logo"))) {
	Console.WriteLine($"{args[0]} takes no '{args[2]}'; only Logo21 takes right");
	return 1;
}
dynamic state = script;
string last = $"{state.Zapusk} {state.FonStopped}";
PlayerLoop.Run(script, 20, () => {
	string now = $"{state.Zapusk} {state.FonStopped}";
	if (now != last) {
		last = now;
		Console.WriteLine(Scene.Describe(script));
	}
});
Console.WriteLine(Application.loadedLevel >= 0 ? $"Application.LoadLevel({Application.loadedLevel}) at {PlayerLoop.time:0.00} s" : "no level loaded within 20 s");
return 0;
