// The scenes of the build, as the editor would save them: each creates its objects with the
// scripts on them and sets the Inspector values the scripts need. Pictures are blank placeholders.
using System;
using System.Linq;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// Text of every back button; a click command names buttons by their text, so "click Zurück"
	/// goes back.
	/// </summary>
	const string Back = "Zurück";

	public static void Register()
	{
		// Maps each scene name to the method that builds it; the host and LoadLevel find scenes
		// only by these names.
		Player.Scenes["MainMenu"] = MainMenu;
		Player.Scenes["selectCategory"] = SelectCategory;
		Player.Scenes["quiz"] = Quiz;
		Player.Scenes["Guides"] = Guides;
		Player.Scenes["AR"] = AR;
		// Both car scenes build the same objects.
		Player.Scenes["Scene2-MainSceneNonAR"] = CarScreen;
		Player.Scenes["Scene4-ARMode"] = CarScreen;
	}

	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Adds the component, then runs set on it, which is where the Inspector values are filled in.
	/// </summary>
	static T Add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		if (set != null) set(c);
		return c;
	}

	static Texture2D[] Pics(int count, Func<int, string> name = null)
	{
		// Unnamed pictures get "", which GUI.Record leaves out of a control's line; named ones
		// show in brackets after the style.
		return Enumerable.Range(0, count).Select(i => new Texture2D(256, 256) { name = name == null ? "" : name(i) }).ToArray();
	}

	static AudioSource Sound(GameObject parent, string name) { return Add<AudioSource>(Obj(name, parent)); }

	static void MainCamera()
	{
		GameObject cam = Obj("Main Camera");
		Add<Camera>(cam);
		Add<AudioSource>(cam);
	}

	/// <summary>A full-screen page: a GUITexture background and the page's script.</summary>
	static T Page<T>(string name, Action<T> set = null) where T : MonoBehaviour
	{
		GameObject go = Obj(name);
		Add<GUITexture>(go);
		return Add(go, set);
	}

	static void MainMenu()
	{
		MainCamera();
		// The menu object is handed to the awards and imprint pages as the object they return to.
		GameObject menu = Page<MainMenuGUI>("MainMenuGUI").gameObject;
		Page<awardsGUI>("AwardsGUI", a =>
		{
			// Index 0 to 2 names the medals bronze, silver and gold.
			Func<int, string> medal = i => new[] { "bronze", "silver", "gold" }[i];
			a.textureAlgebra = Pics(3, medal); a.textureArithmetik = Pics(3, medal); a.textureFunc = Pics(3, medal); a.textureGeometrie = Pics(3, medal);
			a.back = Back;
			a.MainMenuGUI = menu;
		});
		GameObject imprint = Page<ImpressumScript>("ImpressumGUI", i => { i.mainmenu = menu; i.backText = Back; }).gameObject;
		Add<GUITouchScroll_Impressum>(imprint);
	}

	static void SelectCategory()
	{
		MainCamera();
		GameObject page = Page<selectCategoryGUI>("selectCategoryGUI", s =>
		{
			s.que1 = "Wähle eine Kategorie,";
			s.que2 = "in der du dein Wissen testen willst.";
			s.MainMenu = Back;
		}).gameObject;
		// The page's AudioSource sits beside its script on the same object.
		Add<AudioSource>(page);
	}

	static void Quiz()
	{
		MainCamera();
		GameObject quiz = Obj("quizGUI");
		GameObject end = Obj("QuizEndGUI");
		Add<GUITexture>(quiz);
		Add<quizGUI>(quiz, q =>
		{
			// 31 pictures named for the seconds left: index 0 is "30s" and index 30 is "0s".
			q.timerTextures = Pics(31, i => (30 - i) + "s");
			q.normalTexture = Pics(4, i => "normal"); q.correctTexture = Pics(4, i => "correct");
			q.incorrectTexture = Pics(4, i => "incorrect"); q.noneTexture = Pics(4, i => "none");
			// Each sound sits on its own child object of the quiz, named for it.
			q.ticking = Sound(quiz, "ticking"); q.correct = Sound(quiz, "correct");
			q.incorrect = Sound(quiz, "incorrect"); q.click = Sound(quiz, "click");
			q.MainMenu = Back;
			// The end page object is created above and filled in below, so quizGUI holds it before
			// its QuizEndGUI is added.
			q.quizEndGUI = end;
		});
		// loadDB sits on the quiz object and copies the database into persistentDataPath in its
		// Start.
		Add<loadDB>(quiz);
		Add<GUITexture>(end);
		Add<QuizEndGUI>(end, e =>
		{
			e.bronze = new Texture2D(256, 256) { name = "bronze" };
			e.silver = new Texture2D(256, 256) { name = "silver" };
			e.gold = new Texture2D(256, 256) { name = "gold" };
			e.click = Sound(end, "click");
			e.new_high_score = Sound(end, "new_high_score");
			e.MainMenu = Back;
		});
	}

	static void Guides()
	{
		MainCamera();
		Page<GuidesLoadBehavior>("GuidesLoadBehavior");
		GameObject grades = Obj("GuideGUI_1");
		GameObject topics = Obj("GuideGUI_2");
		Add<GuideGUI_1>(grades, g => { g.guideGUI_2 = topics; g.backText = Back; });
		Add<guide_back_behavior>(topics, b => { b.prevMenu = grades; b.backText = Back; });
		// The eight topic pages are built before GuideGUI_2 so that its fields can point at them.
		// Each page's back button returns to the topics object.
		GameObject zahlen5 = Topic<GUITouchScroll_Zahlen5>("Zahlen5", topics), groessen5 = Topic<GUITouchScroll_Groessen5>("Groessen5", topics);
		GameObject geometrie5 = Topic<GUITouchScroll_Geometrie5>("Geometrie5", topics), groessen7 = Topic<GUITouchScroll_Groessen7>("Groessen7", topics);
		GameObject prozente7 = Topic<GUITouchScroll_Prozente7>("Prozente7", topics), zeichen7 = Topic<GUITouchScroll_Zeichen7>("Zeichen7", topics);
		GameObject formen7 = Topic<GUITouchScroll_Formen7>("Formen7", topics), zahlen7 = Topic<GUITouchScroll_Zahlen7>("Zahlen7", topics);
		Add<GuideGUI_2>(topics, g =>
		{
			g.prevMenu = grades; g.backText = Back;
			g.Zahlen5 = zahlen5; g.Groessen5 = groessen5; g.Geometrie5 = geometrie5; g.Groessen7 = groessen7;
			g.Prozente7 = prozente7; g.Zeichen7 = zeichen7; g.Formen7 = formen7; g.Zahlen7 = zahlen7;
		});
	}

	/// <summary>A topic page: its scroll script with eight pictures and a back button to the topics.</summary>
	static GameObject Topic<T>(string name, GameObject topics) where T : MonoBehaviour
	{
		GameObject page = Obj(name);
		T scroll = Add<T>(page);
		// Reflection sets the public imgList field that each topic script declares. A script
		// without that field makes GetField return null, and this line then throws.
		typeof(T).GetField("imgList").SetValue(scroll, Pics(8));
		Add<guide_back_behavior>(page, b => { b.prevMenu = topics; b.backText = Back; });
		return page;
	}

	static void AR()
	{
		MainCamera();
		Add<BackButtonBehavior>(Obj("BackButton"), b => b.MainMenu = Back);

		// Both targets use the same data set. The target names intro and video are what a track
		// command can name.
		GameObject model = ImageTarget("ImageTarget", "intro", "QCAR/MatheAR.xml");
		Add<TurnOffBehaviour>(model);
		Add<MyTrackableEventHandler>(model);
		GameObject intro = Obj("intro to math", model);
		Add<MeshRenderer>(intro);
		Add<BoxCollider>(intro);
		Add<Animation>(intro).AddClip(new AnimationClip(), "Take 001");

		GameObject video = ImageTarget("VideoTarget", "video", "QCAR/MatheAR.xml");
		Add<TurnOffBehaviour>(video);
		Add<TrackableEventHandler>(video);
		GameObject player = Obj("Video", video);
		Add<MeshRenderer>(player);
		Add<VideoPlaybackBehaviour>(player, v => v.m_path = "mathe_intro.mp4");

		GameObject word = Obj("Word");
		Add<MeshRenderer>(word);
		Add<TurnOffWordBehaviour>(word);
		Add<MeshRenderer>(Obj("Text", word));
	}

	/// <summary>An image target with its placeholder mesh; the data set path is set as the editor does.</summary>
	static GameObject ImageTarget(string name, string target, string dataSet)
	{
		GameObject go = Obj(name);
		ImageTargetBehaviour t = Add<ImageTargetBehaviour>(go);
		// The target is named first, then given its data set path through the interface.
		t.SetNameForTrackable(target);
		((IEditorDataSetTrackableBehaviour)t).SetDataSetPath(dataSet);
		Add<MeshRenderer>(go);
		Add<MeshFilter>(go);
		return go;
	}

	static void CarScreen()
	{
		MainCamera();
		GameObject car = Obj("Car");
		// The car's body material is named Body, so its texture changes print as material Body.
		Material body = new Material { name = "Body" };
		Add<MeshRenderer>(car);
		GameObject frame = Obj("Frame");
		Add<MeshRenderer>(frame);
		GameObject shot = Obj("CapturedShot");
		GUITexture captured = Add<GUITexture>(shot);
		GameObject screen = Obj("MainScreenGUI");
		Add<AudioSource>(screen);
		Add<MainScreenGUI_copy>(screen, m =>
		{
			m.car = car; m.frame = frame; m.capturedShot = captured; m.bodyColor = body;
			Texture2D[] colours = Pics(6);
			// The colour pictures are named colour1 to colour6, and the help and specs pictures
			// below are help1 to help3 and specs1 to specs3.
			for (int i = 0; i < 6; i++) colours[i].name = "colour" + (i + 1);
			m.color1 = colours[0]; m.color2 = colours[1]; m.color3 = colours[2];
			m.color4 = colours[3]; m.color5 = colours[4]; m.color6 = colours[5];
			m.helpPics = Pics(3, i => "help" + (i + 1)); m.specsPics = Pics(3, i => "specs" + (i + 1));
		});
	}
}
