using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The app as a user runs it: the host started on a scene with a fresh data folder, commands typed on
/// its standard input, and what it prints read back.
/// </summary>
sealed class App : IDisposable
{
	readonly string root = Path.Combine(Path.GetTempPath(), "mathe-" + Guid.NewGuid().ToString("N"));
	Process host;

	/// <summary>Four levels below root, as on a phone, so the car screen's DCIM folder lands in root.</summary>
	public readonly string Data;
	public string Dcim { get { return Path.Combine(root, "DCIM", "AllaTor"); } }

	public App(params string[] prefs)
	{
		Data = Path.Combine(root, "Android", "data", "app", "files");
		Directory.CreateDirectory(Data);
		File.WriteAllLines(Path.Combine(Data, "playerprefs.txt"), prefs);
	}

	/// <summary>Starts the host on the scene and returns what it printed while loading it.</summary>
	public string Start(string scene)
	{
		host = Process.Start(new ProcessStartInfo("dotnet", "Host.dll --scene " + scene + " --data \"" + Data + "\"")
		{
			WorkingDirectory = AppContext.BaseDirectory,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		});
		return Do("");
	}

	/// <summary>Types the commands, one a line, and returns all the host printed for them.</summary>
	public string Do(params string[] commands)
	{
		foreach (string c in commands) host.StandardInput.WriteLine(c);
		host.StandardInput.WriteLine("wait 0");
		List<string> lines = new List<string>();
		string line;
		while ((line = host.StandardOutput.ReadLine()) != null && line != "> wait 0") lines.Add(line);
		return string.Join("\n", lines);
	}

	/// <summary>The controls on screen now: kind, rect, text, style and its picture, one each.</summary>
	public List<Control> Show()
	{
		return Do("show").Split('\n').Select(l => Regex.Match(l, "^(\\w+) (\\S+) \"(.*)\" (\\S*)(?: \\[(.*)\\])?$"))
			.Where(m => m.Success).Select(m => new Control { Kind = m.Groups[1].Value, Text = m.Groups[3].Value, Style = m.Groups[4].Value, Picture = m.Groups[5].Value })
			.ToList();
	}

	public void Dispose()
	{
		if (host != null)
		{
			host.StandardInput.Close();
			host.WaitForExit(10000);
		}
		Directory.Delete(root, true);
	}
}

class Control
{
	public string Kind, Text, Style, Picture;
}

/// <summary>The questions as the shipped database holds them, to pick the right answer on screen.</summary>
static class AnswerKey
{
	public class Question
	{
		public int Id;
		public string Category, Text;
		public int Answer;
		public string[] Options;
	}

	public static readonly List<Question> All = Load();

	static List<Question> Load()
	{
		dbAccess db = new dbAccess();
		db.OpenDB(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "TestDBv2.sqdb"));
		List<Question> all = new List<Question>();
		foreach (ArrayList q in db.ReadFullTable("questionTable", "*", "qID > 0"))
		{
			ArrayList a = (ArrayList)db.ReadFullTable("answerTable", "*", "qID", "=", q[0].ToString())[0];
			all.Add(new Question { Id = Convert.ToInt32(q[0]), Category = (string)q[1], Text = (string)q[2], Answer = int.Parse((string)q[3]), Options = new[] { (string)a[0], (string)a[1], (string)a[2], (string)a[3] } });
		}
		db.CloseDB();
		return all;
	}

	/// <summary>The question on screen, known by its (cut) text and its four options.</summary>
	public static Question OnScreen(List<Control> screen)
	{
		string text = screen.Single(c => c.Style == "questionStyle").Text;
		string[] options = screen.Where(c => c.Style.StartsWith("mystyle")).Select(c => c.Text).ToArray();
		return All.Single(q => q.Text.Replace("\n", "\\n").StartsWith(text) && q.Options.SequenceEqual(options));
	}
}
