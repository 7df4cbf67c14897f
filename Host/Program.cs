// The start: builds the named scene, runs frames and reads commands from standard input, one a line.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		string scene = "MainMenu";
		// Saved files (the database copy, player prefs) go under this folder in the home directory
		// unless --data names another. It is created if missing and made absolute before the first
		// scene loads.
		string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mathe-quiz", "Android", "data", "app", "files");
		// Options come in pairs, and a last option without its value is dropped unread. So
		// "--scene quiz --width" loads quiz at the default width.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--scene": scene = args[i + 1]; break;
				case "--width": Screen.width = int.Parse(args[i + 1]); break;
				case "--height": Screen.height = int.Parse(args[i + 1]); break;
				case "--data": data = args[i + 1]; break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		Directory.CreateDirectory(data);
		Application.persistentDataPath = Path.GetFullPath(data);
		Scenes.Register();
		if (!Player.Scenes.ContainsKey(scene)) { Console.Error.WriteLine("no scene " + scene); return 2; }
		Player.LoadScene(scene);
		Player.Frame();

		string line;
		while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// Splits off the command word: "click Zurück" gives click and Zurück, and "drag -120"
			// gives drag and -120.
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			if (words[0] == "") continue;
			Console.WriteLine("> " + line.Trim());
			switch (words[0])
			{
				case "quit": return 0;
				case "show":
					Player.Frame();
					foreach (string control in GUI.Drawn) Console.WriteLine(control); break;
				case "click":
					// GUI.Clicked clears PendingClick when a button matches, so a value still set
					// after the frame means nothing matched. Clearing it afterwards keeps it from
					// firing on a later frame.
					GUI.PendingClick = arg;
					Player.Frame();
					if (GUI.PendingClick != null) Console.WriteLine("no button " + arg);
					GUI.PendingClick = null;
					break;
				case "key":
					KeyCode key;
					if (!Enum.TryParse(arg, true, out key)) { Console.WriteLine("no key " + arg); break; }
					// The key counts as held for exactly one frame.
					Input.Held.Add(key);
					Player.Frame();
					Input.Held.Clear();
					break;
				case "tap":
				case "drag":
					float dy = words[0] == "tap" ? 0 : float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture);
					// A tap is Began then Ended, and a drag is Began, Moved and Ended, one frame
					// each. Only the Moved touch carries the vertical distance.
					foreach (TouchPhase phase in words[0] == "tap" ? new[] { TouchPhase.Began, TouchPhase.Ended } : new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended })
					{
						Input.touches = new[] { new Touch { phase = phase, deltaTime = Player.FrameTime, deltaPosition = new Vector2(0, phase == TouchPhase.Moved ? dy : 0) } };
						Player.Frame();
					}
					Input.touches = new Touch[0];
					break;
				case "wait":
					float seconds = float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture);
					// Rounds to whole frames: with a frame time of 0.02 s, "wait 1" runs 50
					// frames. A quit stops it early.
					for (int f = 0; f < Math.Round(seconds / Player.FrameTime) && !Player.QuitRequested; f++) Player.Frame();
					break;
				case "track":
					string[] parts = arg.Split(' ');
					// Matches either the trackable's name or the object's name, taking the first
					// hit. Anything but "found" reports NOT_FOUND.
					TrackableBehaviour target = UnityEngine.Object.FindObjectsOfType(typeof(TrackableBehaviour)).Cast<TrackableBehaviour>()
						.FirstOrDefault(t => t.TrackableName == parts[0] || t.name == parts[0]);
					if (target == null || parts.Length < 2) { Console.WriteLine("no target " + arg); break; }
					target.OnTrackerUpdate(parts[1] == "found" ? TrackableBehaviour.Status.TRACKED : TrackableBehaviour.Status.NOT_FOUND);
					Player.Frame();
					break;
				default: Console.WriteLine("unknown command " + words[0]); break;
			}
		}
		return 0;
	}
}
