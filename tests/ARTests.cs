/*
 * Drives the AR scene as a user would, through App's host process: commands such as "track",
 * "wait", "click" and "key" go in, and the printed model, sound and video states are matched. The
 * last test instead builds an image target in process, under a lock on InProcess.Engine, and
 * checks its data-set path rules directly.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ARTests
{
	[Fact]
	public void ModelTargetPlaysWhileFoundPausesWhenLostAndRewindsAfterFiveSeconds()
	{
		using (App app = new App())
		{
			string start = app.Start("AR");
			// These lines come from the stub's Object.Destroy, which names the component type and
			// its object.
			Assert.Contains("destroyed MeshRenderer of ImageTarget", start);
			Assert.Contains("destroyed MeshFilter of ImageTarget", start);
			Assert.Contains("renderer intro to math: hidden", start);

			string found = app.Do("track intro found");
			Assert.Contains("renderer intro to math: shown", found);
			Assert.Contains("animation intro to math: play Take 001 at 0.00", found);
			Assert.Contains("sound Main Camera: play at 0.00", found);

			string lost = app.Do("wait 2", "track intro lost", "wait 1");
			Assert.Contains("renderer intro to math: hidden", lost);
			// Only the whole second is fixed because time moves in 1/30 s frames, so the pause
			// lands near 2 but not exactly on it.
			Assert.Matches("sound Main Camera: pause at 2\\.\\d\\d", lost);
			string again = app.Do("track intro found");
			Assert.Matches("animation intro to math: play Take 001 at 2\\.\\d\\d", again);
			Assert.Matches("sound Main Camera: play at 2\\.\\d\\d", again);

			// The reset counts five seconds from the loss: after 4.9 s there is none, and after
			// 4.9 + 0.3 = 5.2 s there is.
			Assert.DoesNotContain("Reset model", app.Do("track intro lost", "wait 4.9"));
			string reset = app.Do("wait 0.3");
			Assert.Contains("animation intro to math: stop", reset);
			Assert.Contains("sound Main Camera: stop", reset);
			Assert.Contains("animation intro to math: play Take 001 at 0.00", app.Do("track intro found"));
		}
	}

	[Fact]
	public void VideoTargetPlaysWhenFoundAndAfterTwoSecondsLostIsUnloadedAtItsPosition()
	{
		using (App app = new App())
		{
			Assert.Contains("renderer Video: hidden", app.Start("AR"));
			string found = app.Do("track video found");
			Assert.Contains("renderer Video: shown", found);
			Assert.Contains("video mathe_intro.mp4: PLAYING at 0.00", found);

			Assert.Contains("renderer Video: hidden", app.Do("wait 3", "track video lost"));
			Assert.DoesNotContain("PAUSED", app.Do("wait 1.9"));
			string unloaded = app.Do("wait 0.3");
			// About 5 s means 3 s played before the loss plus 2.2 s after it, so playback is
			// expected to go on while hidden until the unload.
			string position = Regex.Match(unloaded, "video mathe_intro.mp4: PAUSED at (5\\.\\d\\d)").Groups[1].Value;
			Assert.NotEqual("", position);
			Assert.Contains("UnLoaded Video: mathe_intro.mp4", unloaded);
			Assert.Contains("video mathe_intro.mp4: PLAYING at " + position, app.Do("track video found"));
		}
	}

	[Fact]
	public void BackButtonAndEscapeReturnToTheMenu()
	{
		using (App app = new App())
		{
			app.Start("AR");
			Assert.Contains("scene: MainMenu", app.Do("click Zurück"));
		}
		// A fresh App is used, since the first case left its host in MainMenu.
		using (App app = new App())
		{
			app.Start("AR");
			Assert.Contains("scene: MainMenu", app.Do("key Escape"));
		}
	}

	[Fact]
	public void DataSetNameDropsTheExtensionAndThePathIsFixedOnceATrackableIsAssigned()
	{
		lock (InProcess.Engine)
		{
			GameObject target = new GameObject("target");
			// The target stays inactive, so Player.Awaken skips the new behaviour until
			// SetActive(true) below.
			target.SetActive(false);
			IEditorDataSetTrackableBehaviour editor = target.AddComponent<ImageTargetBehaviour>();
			// Only the last extension is dropped: "Mathe.Buch.xml" gives "Mathe.Buch", and a name
			// without one stays as it is.
			Assert.True(editor.SetDataSetPath("QCAR/Mathe.Buch.xml"));
			Assert.Equal("Mathe.Buch", editor.DataSetName);
			Assert.True(editor.SetDataSetPath("QCAR/MatheAR"));
			Assert.Equal("MatheAR", editor.DataSetName);

			target.SetActive(true);
			Assert.False(editor.SetDataSetPath("QCAR/Other.xml"));
			Assert.Equal("QCAR/MatheAR", editor.DataSetPath);
			// This takes the target out of the shared Player.objects list so later in-process
			// tests don't find it.
			Object.Destroy(target);
		}
	}
}
