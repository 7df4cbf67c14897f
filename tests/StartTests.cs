/*
 * Checks menu navigation, the awards screen, the category choice, the scrolling imprint and guide
 * pages through the scripted App host, and atextscript's label splitting in-process. Lines ending
 * ": active" come from panels toggled inside a scene, and "scene:" lines come from loading another
 * scene. Scroll tests read "scroll N of M" from show output, where N is the offset and M the
 * content height. The label tests draw straight into GUI.Drawn and hold InProcess.Engine while
 * doing so.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class StartTests
{
	[Fact]
	public void MainMenuButtonsOpenTheirPagesScenesAndLinks()
	{
		using (App app = new App())
		{
			app.Start("MainMenu");
			string links = app.Do("click btnfbStyle", "click btnGplusStyle", "click btnytStyle");
			Assert.Contains("url: https://m.facebook.com/ExampleLearning", links);
			Assert.Contains("url: https://plus.google.com/app/basic/s?sc=po&sq=examplelearning", links);
			Assert.Contains("url: http://m.youtube.com/user/ExampleLearningYT", links);
			// Each of the three link buttons plays the click sound once.
			Assert.Equal(3, Regex.Matches(links, "sound Main Camera: play").Count);

			Assert.Contains("AwardsGUI: active", app.Do("click btnAward"));
			Assert.Contains("MainMenuGUI: active", app.Do("click Zurück"));
			Assert.Contains("ImpressumGUI: active", app.Do("click Impressum"));
			Assert.Contains("MainMenuGUI: active", app.Do("click Zurück"));

			Assert.Contains("scene: Guides", app.Do("click btnKompakt"));
			Assert.Contains("scene: MainMenu", app.Do("click Zurück"));
			Assert.Contains("scene: selectCategory", app.Do("click btnStart"));
			Assert.Contains("scene: MainMenu", app.Do("click Zurück"));
			Assert.Contains("scene: AR", app.Do("click btnAR"));
			// Escape in the AR scene goes back to the menu, and Escape in the menu quits.
			Assert.Contains("scene: MainMenu", app.Do("key Escape"));
			Assert.Contains("quit", app.Do("key Escape"));
		}
	}

	[Fact]
	public void AwardsShowEachCategorysPointsWithTheBadgeOfItsTier()
	{
		// Geometrie is not seeded, so it shows 0 points and an empty badge. The seeded values
		// place the tiers: 999 gives bronze, 1000 silver and 1500 gold.
		using (App app = new App("scoreAlgebra\t999", "scoreArithmetik\t1000", "scoreFunktionen und Statistik\t1500"))
		{
			app.Start("MainMenu");
			app.Do("click btnAward");
			var screen = app.Show();
			Assert.Equal("bronze", screen.Single(c => c.Style == "badgeAlgebra").Picture);
			Assert.Equal("silver", screen.Single(c => c.Style == "badgeArithmetik").Picture);
			Assert.Equal("gold", screen.Single(c => c.Style == "badgeFunc").Picture);
			Assert.Equal("", screen.Single(c => c.Style == "badgeGeometrie").Picture);
			// Score labels appear in the order Algebra, Geometrie, Arithmetik, Funktionen und
			// Statistik.
			Assert.Equal(new[] { "999\\nPunkte", "0\\nPunkte", "1000\\nPunkte", "1500\\nPunkte" },
				screen.Where(c => c.Style == "scoreStyle").Select(c => c.Text));
			Assert.Contains("MainMenuGUI: active", app.Do("click Zurück"));
		}
	}

	[Fact]
	public void ImprintScrollsWithADragGlidesHalfASecondAndStopsAtBothEnds()
	{
		using (App app = new App())
		{
			app.Start("MainMenu");
			app.Do("click Impressum");
			Assert.Contains("Label - \"\\nBelnorio GmbH,", app.Do("show"));
			// Dragging upward at the top keeps the offset clamped at 0.
			Assert.Contains("scroll 0 of 1054", app.Do("drag -300", "show"));
			// 20 pixels dragged in a frame, then 600 px/s easing to zero over half a second.
			Assert.Contains("scroll 159 of 1054", app.Do("drag 20", "wait 1", "show"));
			// A tap with no movement starts no glide.
			Assert.Contains("scroll 159 of 1054", app.Do("tap", "wait 1", "show"));
			// A large drag stops at the bottom limit, 334.
			Assert.Contains("scroll 334 of 1054", app.Do("drag 2000", "wait 1", "show"));
			Assert.Contains("MainMenuGUI: active", app.Do("click Zurück"));
		}
	}

	[Fact]
	public void EachCategoryIsSavedForTheQuizAndBackReturnsToTheMenu()
	{
		var choices = new[] { new[] { "Algebra", "Algebra" }, new[] { "Arithmetik", "Arithmetik" },
			new[] { "Funktionen & \\nStatistik", "Funktionen und Statistik" }, new[] { "Geometrie", "Geometrie" } };
		foreach (string[] choice in choices)
			using (App app = new App())
			{
				app.Start("selectCategory");
				// The button label differs from the stored category name only for the category
				// with the escaped line break.
				string shown = app.Do("click " + choice[0], "wait 0.2");
				Assert.Contains("scene: quiz", shown);
				Assert.Contains("Starting with category named : " + choice[1], shown);
			}
		using (App app = new App())
		{
			app.Start("selectCategory");
			Assert.Contains("scene: MainMenu", app.Do("click Zurück"));
		}
	}

	[Fact]
	public void GuidesGoFromGradesToTopicsToAPageAndBackToTheMenu()
	{
		using (App app = new App())
		{
			app.Start("Guides");
			var grades = app.Show();
			Assert.Contains(grades, c => c.Text == "Formelsammlung");
			// The two grade buttons come before the back button on the first guide screen, while
			// on the topic screen the back button comes first.
			Assert.Equal(new[] { "btn56Style", "btn710Style", "backButtonStyle" }, grades.Where(c => c.Kind == "Button").Select(c => c.Style));

			app.Do("click btn56Style");
			Assert.Equal(new[] { "backButtonStyle", "btnZahlenStyle", "btnGroessenStyle", "btnGeometrieStyle" },
				app.Show().Where(c => c.Kind == "Button").Select(c => c.Style));
			Assert.Contains("Zahlen5: active", app.Do("click btnZahlenStyle"));
			// Each Zurück steps back one guide panel, and the last one leaves the scene.
			Assert.Contains("GuideGUI_2: active", app.Do("click Zurück"));
			Assert.Contains("GuideGUI_1: active", app.Do("click Zurück"));
			Assert.Contains("scene: MainMenu", app.Do("click Zurück"));
		}
	}

	[Fact]
	public void EveryTopicPageScrollsGlidesAndStopsAtItsEnd()
	{
		var pages = new[] { new[] { "btn56Style", "btnZahlenStyle", "Zahlen5" }, new[] { "btn56Style", "btnGroessenStyle", "Groessen5" },
			new[] { "btn56Style", "btnGeometrieStyle", "Geometrie5" }, new[] { "btn710Style", "btnZeichenStyle", "Zeichen7" },
			new[] { "btn710Style", "btnZahlenStyle", "Zahlen7" }, new[] { "btn710Style", "btnGroessenStyle", "Groessen7" },
			new[] { "btn710Style", "btnFormenStyle", "Formen7" }, new[] { "btn710Style", "btnProzenteStyle", "Prozente7" } };
		using (App app = new App())
		{
			app.Start("Guides");
			foreach (string[] page in pages)
			{
				app.Do("click " + page[0]);
				Assert.Contains(page[2] + ": active", app.Do("click " + page[1]));
				Assert.Contains(app.Show(), c => c.Kind == "Label" && (c.Text.Length > 20 || c.Style == "imgStyle"));

				string dragged = Regex.Match(app.Do("drag 20", "wait 1", "show"), "scroll \\d+ of").Value;
				Assert.True(dragged == "scroll 159 of", page[2] + " glides half a second after the drag: " + dragged);
				Assert.True(app.Do("tap", "wait 1", "show").Contains(dragged), page[2] + " stays put after a tap");
				// Group 1 is the ScrollView rect's fourth number. After a huge drag, the offset
				// must equal the content height minus that number.
				Match end = Regex.Match(app.Do("drag 100000", "wait 1", "show"), "ScrollView \\d+,\\d+,\\d+,(\\d+) scroll (\\d+) of (\\d+)");
				Assert.Equal(int.Parse(end.Groups[3].Value) - int.Parse(end.Groups[1].Value), int.Parse(end.Groups[2].Value));

				// Two backs return to the grade screen, so the next page can start from a grade
				// button.
				app.Do("click Zurück", "click Zurück");
			}
		}
	}

	[Fact]
	public void FancyLabelSplitsTextAtAColourCodeAndAnEscapedLineBreak()
	{
		// GUI.Drawn is a shared static list, and holding the lock keeps other in-process tests'
		// draws out between the clear and the check.
		lock (InProcess.Engine)
		{
			UnityEngine.GUI.Drawn.Clear();
			new UnityEngine.GameObject("label").AddComponent<atextscript>()
				.FancyLabel2(new UnityEngine.Rect(0, 0, 480, 200), "Hallo #FF0000FFWelt\\nZeile", null, null, null, UnityEngine.TextAlignment.Left);
			// The colour code starts a new segment, and the literal backslash-n starts a new line,
			// giving three drawn strings.
			Assert.Equal(new[] { "Hallo ", "Welt", "Zeile" }, UnityEngine.GUI.Drawn.Select(d => Regex.Match(d, "\"(.*)\"").Groups[1].Value));
		}
	}

	[Fact]
	public void FancyLabelDropsABackslashAtAWordsEndAndStopsAtACodeCutShort()
	{
		lock (InProcess.Engine)
		{
			atextscript label = new UnityEngine.GameObject("label").AddComponent<atextscript>();
			UnityEngine.Rect rect = new UnityEngine.Rect(0, 0, 480, 200);
			UnityEngine.GUI.Drawn.Clear();
			// The backslash after "C:" ends a word, so it is dropped and the rest is drawn as one
			// string.
			label.FancyLabel2(rect, "Pfad C:\\ Ende", null, null, null, UnityEngine.TextAlignment.Left);
			Assert.Equal("\"Pfad C: Ende\"", Regex.Match(Assert.Single(UnityEngine.GUI.Drawn), "\".*\"").Value);
			// A '#' with no code after it, or with too few digits, stops drawing entirely, so
			// nothing is drawn.
			foreach (string text in new[] { "Nr. #", "Farbe #FF0 Ende" })
			{
				UnityEngine.GUI.Drawn.Clear();
				label.FancyLabel2(rect, text, null, null, null, UnityEngine.TextAlignment.Left);
				Assert.Empty(UnityEngine.GUI.Drawn);
			}
		}
	}
}

/// <summary>Tests that use the engine inside the test process take this lock.</summary>
static class InProcess
{
	/// <summary>
	/// Shared lock object; holders own UnityEngine.GUI.Drawn until they release it.
	/// </summary>
	public static readonly object Engine = new object();
}
