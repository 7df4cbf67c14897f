/*
 * Drives the quiz scene through App, a scripted host that takes commands such as click, wait,
 * drag, tap and show and returns what it printed. The tests check, in turn, which questions each
 * category asks, the timer and scoring, the end screen's medals and stored high scores, sharing,
 * and database queries. Quiz plays a whole round of twenty questions, using AnswerKey to find the
 * right option for each question on screen. Each test creates and disposes its own App, and the
 * constructor takes tab-separated key and value strings that seed stored entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class QuizTests
{
	/// <summary>Chooses the category, then answers the twenty questions: right where right(n) says so,
	/// each after waiting the given seconds. Returns the questions asked; ending holds what the host
	/// printed after the last answer.</summary>
	static List<AnswerKey.Question> Quiz(App app, string category, Func<int, bool> right, double wait = 0)
	{
		string ending;
		return Quiz(app, category, right, wait, out ending);
	}

	/// <summary>
	/// ending keeps only the output of the last answer click and its following wait, which is where
	/// the end screen's sounds appear.
	/// </summary>
	static List<AnswerKey.Question> Quiz(App app, string category, Func<int, bool> right, double wait, out string ending)
	{
		ending = "";
		// The 0.2-second wait lets the quiz scene load before the first question is read.
		app.Do("click " + category, "wait 0.2");
		List<AnswerKey.Question> asked = new List<AnswerKey.Question>();
		for (int n = 0; n < 20; n++)
		{
			AnswerKey.Question q = AnswerKey.OnScreen(app.Show());
			asked.Add(q);
			// Answers are 1-based. A wrong choice takes the next option and wraps around, so it
			// always differs from the right one: with Answer 4, 4 % 4 + 1 = 1 and the click goes
			// to mystyle[0].
			int option = right(n) ? q.Answer : q.Answer % 4 + 1;
			if (wait > 0) app.Do("wait " + wait);
			// The 2.1-second wait runs past the 2-second pause after an answer, so the next
			// question is showing before the loop reads the screen again.
			ending = app.Do("click mystyle[" + (option - 1) + "]", "wait 2.1");
		}
		return asked;
	}

	/// <summary>
	/// The timer-styled control carries the question counter and score in its Text, and the
	/// countdown in its Picture.
	/// </summary>
	static string Score(List<Control> screen) { return screen.Single(c => c.Style == "timerStyle").Text; }

	[Fact]
	public void EachCategoryAsksTwentyDifferentQuestionsFromItsIdRange()
	{
		// Each tuple holds the button label (with an escaped line break), the stored category
		// name, and the inclusive question-id range.
		var ranges = new[] { Tuple.Create("Algebra", "Algebra", 1, 20), Tuple.Create("Arithmetik", "Arithmetik", 21, 49),
			Tuple.Create("Funktionen & \\nStatistik", "Funktionen und Statistik", 50, 82), Tuple.Create("Geometrie", "Geometrie", 83, 117) };
		foreach (var range in ranges)
			using (App app = new App())
			{
				app.Start("selectCategory");
				List<AnswerKey.Question> asked = Quiz(app, range.Item1, n => true);
				Assert.Equal(20, asked.Select(q => q.Id).Distinct().Count());
				Assert.All(asked, q => Assert.InRange(q.Id, range.Item3, range.Item4));
				Assert.All(asked, q => Assert.Equal(range.Item2, q.Category));
				List<Control> end = app.Show();
				Assert.Contains(end, c => c.Text == "Spielende");
				Assert.Contains(end, c => c.Text == range.Item2 && c.Style == "toplabelText2Style");
			}
	}

	[Fact]
	public void TimerCountsDownAndARightAnswerScoresHundredPlusTheTimeBonus()
	{
		using (App app = new App())
		{
			app.Start("selectCategory");
			app.Do("click Algebra", "wait 0.2");
			// Picture shows the countdown, which starts at thirty seconds.
			Assert.Equal("30s", app.Show().Single(c => c.Style == "timerStyle").Picture);
			app.Do("wait 5");
			List<Control> screen = app.Show();
			Assert.Equal("25s", screen.Single(c => c.Style == "timerStyle").Picture);

			AnswerKey.Question q = AnswerKey.OnScreen(screen);
			string answered = app.Do("click mystyle[" + (q.Answer - 1) + "]");
			Assert.Contains("sound correct: play", answered);
			screen = app.Show();
			Assert.Equal("correct", screen.Single(c => c.Style == "mystyle[" + (q.Answer - 1) + "]").Picture);
			// With 25 seconds left, a right answer adds 150. Later right answers with 8 and with
			// 15 seconds left add 100 each, giving 250 and 350.
			Assert.Equal("Frage:\\n1/20\\nPunktestand:\\n150", Score(screen));

			app.Do("wait 2.1");
			screen = app.Show();
			Assert.Equal("Frage:\\n2/20\\nPunktestand:\\n150", Score(screen));
			app.Do("wait 22");
			// screen was read after the 2.1-second wait, so it already shows the second question.
			q = AnswerKey.OnScreen(screen);
			app.Do("click mystyle[" + (q.Answer - 1) + "]");
			Assert.Equal("Frage:\\n2/20\\nPunktestand:\\n250", Score(app.Show()));

			app.Do("wait 2.1", "wait 15");
			q = AnswerKey.OnScreen(app.Show());
			app.Do("click mystyle[" + (q.Answer - 1) + "]");
			Assert.Equal("Frage:\\n3/20\\nPunktestand:\\n350", Score(app.Show()));
		}
	}

	[Fact]
	public void AWrongAnswerShowsTheRightOneAndAfterTwoSecondsTheNextQuestion()
	{
		using (App app = new App())
		{
			app.Start("selectCategory");
			app.Do("click Algebra", "wait 0.2");
			AnswerKey.Question q = AnswerKey.OnScreen(app.Show());
			// This is a 0-based index, so it points at the option after the right one; with Answer
			// 4 it is 0.
			int wrong = q.Answer % 4;
			Assert.Contains("sound incorrect: play", app.Do("click mystyle[" + wrong + "]"));
			List<Control> screen = app.Show();
			Assert.Equal("incorrect", screen.Single(c => c.Style == "mystyle[" + wrong + "]").Picture);
			Assert.Equal("correct", screen.Single(c => c.Style == "mystyle[" + (q.Answer - 1) + "]").Picture);
			app.Do("wait 1.8");
			// At 1.8 seconds the same question is still shown. After 0.3 more seconds (2.1 in all)
			// the counter moves to 2/20 with the score still 0.
			Assert.Equal(q.Text.Substring(0, 20), AnswerKey.OnScreen(app.Show()).Text.Substring(0, 20));
			app.Do("wait 0.3");
			Assert.Equal("Frage:\\n2/20\\nPunktestand:\\n0", Score(app.Show()));
		}
	}

	[Fact]
	public void ThirtySecondsWithoutAnAnswerTimeOutAndScoreNothing()
	{
		using (App app = new App())
		{
			app.Start("selectCategory");
			app.Do("click Algebra", "wait 0.2");
			AnswerKey.Question q = AnswerKey.OnScreen(app.Show());
			string waited = app.Do("wait 29");
			Assert.Contains("sound ticking: play", waited);
			Assert.Contains("Timeup", waited);
			Assert.Equal("correct", app.Show().Single(c => c.Style == "mystyle[" + (q.Answer - 1) + "]").Picture);
			app.Do("wait 2.1");
			Assert.Equal("Frage:\\n2/20\\nPunktestand:\\n0", Score(app.Show()));
		}
	}

	[Fact]
	public void BackLeavesTheQuizForTheMenu()
	{
		using (App app = new App())
		{
			app.Start("selectCategory");
			app.Do("click Geometrie", "wait 0.2");
			string back = app.Do("click Zurück");
			Assert.Contains("sound click: play", back);
			Assert.Contains("scene: MainMenu", back);
		}
	}

	[Fact]
	public void EndScreenSavesAHigherScoreWithItsMedalAndAwardsShowIt()
	{
		using (App app = new App())
		{
			app.Start("selectCategory");
			// Only the first answer is right: 200 points and bronze.
			Quiz(app, "Arithmetik", n => n < 1);
			List<Control> end = app.Show();
			Assert.Contains(end, c => c.Style == "mainlabelText3Style" && c.Text == "200");
			Assert.Contains(end, c => c.Style == "scoreDetailsStyle" && c.Text == "1/20\\n0:20");
			Assert.Equal("bronze", end.Single(c => c.Style == "badgeStyle").Picture);

			Assert.Contains("scene: selectCategory", app.Do("click btnNochmalStyle"));
			string ending;
			// Six right answers, each after a 3-second wait, beat 200, so the new-high-score sound
			// plays and the medal is silver.
			Quiz(app, "Arithmetik", n => n < 6, 3, out ending);
			Assert.Contains("sound new_high_score: play", ending);
			end = app.Show();
			Assert.Contains(end, c => c.Style == "scoreDetailsStyle" && c.Text == "6/20\\n1:20");
			Assert.Equal("silver", end.Single(c => c.Style == "badgeStyle").Picture);

			Assert.Contains("scene: selectCategory", app.Do("click btnNochmalStyle"));
			// Eight quick right answers give 1600 and gold. The awards screen then shows this
			// stored best for Arithmetik.
			Quiz(app, "Arithmetik", n => n < 8);
			Assert.Equal("gold", app.Show().Single(c => c.Style == "badgeStyle").Picture);

			Assert.Contains("scene: MainMenu", app.Do("click Zurück"));
			app.Do("click btnAward");
			List<Control> awards = app.Show();
			Assert.Equal("gold", awards.Single(c => c.Style == "badgeArithmetik").Picture);
			Assert.Contains(awards, c => c.Text == "1600\\nPunkte");
		}
	}

	[Fact]
	public void ATiedScoreIsNoNewHighScoreAndOffersNoSharing()
	{
		// Twenty quick right answers at 200 each make 4000, which ties the seeded high score. A
		// tie brings no high-score sound, no badge and no share button.
		using (App app = new App("highscoreAlgebra\t4000"))
		{
			app.Start("selectCategory");
			string ending;
			Quiz(app, "Algebra", n => true, 0, out ending);
			Assert.DoesNotContain("new_high_score", ending);
			string shown = app.Do("show");
			Assert.Contains("\"4000\" mainlabelText3Style", shown);
			Assert.DoesNotContain("badgeStyle", shown);
			Assert.DoesNotContain("btnFBStyle", shown);
		}
	}

	[Fact]
	public void ANewHighScoreIsSharedOnFacebookWithItsMedalAndCategory()
	{
		using (App app = new App())
		{
			app.Start("selectCategory");
			Quiz(app, "Geometrie", n => true);
			string shared = app.Do("click btnFBStyle", "wait 0.2");
			Assert.Contains("[Facebook] login with email, basic_info", shared);
			Assert.Contains("[Facebook] reauthorize with publish_actions, publish_stream", shared);
			Assert.Contains("caption: Ich habe gerade eine Gold-Medaille in der Kategorie Geometrie erhalten.", shared);
			Assert.Contains("picture: http://telvetor.example/belnorio/app/medals/gold_star.png", shared);
			// The share flow must publish exactly once.
			Assert.Single(shared.Split('\n'), l => l.StartsWith("[Facebook] stream.publish"));
			List<Control> end = app.Show();
			// After sharing, the share button gives way to its success style.
			Assert.Contains(end, c => c.Style == "btnFBStyle_Succeed");
			Assert.DoesNotContain(end, c => c.Style == "btnFBStyle");
		}
	}

	[Fact]
	public void ReadFullTableWithAValueReturnsOnlyTheMatchingRows()
	{
		dbAccess db = new dbAccess();
		db.OpenDB(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "TestDBv2.sqdb"));
		ArrayList rows = db.ReadFullTable("answerTable", "*", "qID", "=", "42");
		// Exactly one answer row matches qID 42. Column 4 holds that id as a long.
		Assert.Equal(42L, Assert.IsType<ArrayList>(Assert.Single(rows))[4]);
		// With ids starting at 1, the ids below 4 give three rows.
		Assert.Equal(3, db.ReadFullTable("questionTable", "*", "qID", "<", "4").Count);
		// The value is compared as one literal, so the quoted OR clause inside it matches no
		// category.
		Assert.Empty(db.ReadFullTable("questionTable", "*", "qCategory", "=", "Algebra\" OR \"1\"=\"1"));
		// The three-argument form takes a whole condition string.
		Assert.Single(db.ReadFullTable("questionTable", "*", "qID=7 AND qCategory=\"Algebra\""));
		db.CloseDB();
	}
}
