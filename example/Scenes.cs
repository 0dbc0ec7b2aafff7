// The host's part of the engine: the game's scenes, built from the game's own components the way Unity's scene
// files would hold them (objects, their components, and the fields the inspector sets).
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly string[] TeamNames = { "India", "Pakistan", "Australia", "England", "South Africa", "New Zealand", "Sri Lanka", "West Indies", "Bangladesh", "Zimbabwe" };

	public static void Register()
	{
		Host.RegisterScene("MainMenu", MainMenu);
		Host.RegisterScene("BritOval", Ground);
		Host.RegisterScene("Swalec", Ground);
		Host.RegisterScene("EdgBaston", Ground);
		Host.RegisterScene("FunGame", Ground);
		Host.RegisterScene("MINI_GAME_GECHA", MiniGameGecha);
		Host.RegisterScene("IPAVerificationDemo", () => Child(null, "IPAVerificationDemo").AddComponent<IPAVerificationDemo>());
	}

	static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static T Add<T>(GameObject parent, string name) where T : Component
	{
		return Child(parent, name).AddComponent<T>();
	}

	static void Camera()
	{
		GameObject cam = Child(null, "Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<Animation>();
		cam.AddComponent<AudioSource>();
	}

	// A swipe list's items, each with the TextMesh children the menus fill.
	static Transform[] Items(GameObject parent, int count, params string[] texts)
	{
		Transform[] items = new Transform[count];
		for (int i = 0; i < count; i++)
		{
			GameObject item = Child(parent, "Item" + i);
			foreach (string t in texts)
				Add<TextMesh>(item, t);
			items[i] = item.transform;
		}
		return items;
	}

	static void MainMenu()
	{
		Camera();

		// GameManager first: a second one (MainMenu loaded again) destroys its object before the others wake.
		GameObject root = Child(null, "GameManager");
		GameManager gm = root.AddComponent<GameManager>();
		GUIManager gui = root.AddComponent<GUIManager>();
		root.AddComponent<MySound>();
		root.AddComponent<Store>();
		root.AddComponent<Achievement>();
		root.AddComponent<Effects>();
		root.AddComponent<Banners>();
		root.AddComponent<GachaPowerUps>();
		root.AddComponent<ChallengesEffects>();
		root.AddComponent<IGameLoading>();

		gui.loadingObjects = Child(root, "LoadingObjects", false);
		gui.loadingObjects.AddComponent<SpriteGUILoading>().spriteTexture = Resources.Load("TEXTURES/LOADING_SPRITE") as Texture2D;

		// uGUI: quick match team and ground selection, tournament team selection
		// active in the scene, so the team lists start at once (QuickMatchButton's QM_SetDifferentTeam needs them); MainMenu hides the canvas
		gm.CanvasTeam = Child(root, "CanvasTeam");
		gm.QM_TeamSelectPanel = Child(gm.CanvasTeam, "QM_TeamSelectPanel");
		gm.QM_CoinsText = Add<Text>(gm.QM_TeamSelectPanel, "QM_CoinsText");
		gm.PlayerTeamName = Add<Text>(gm.QM_TeamSelectPanel, "PlayerTeamName");
		gm.OpponentTeamName = Add<Text>(gm.QM_TeamSelectPanel, "OpponentTeamName");
		SwipeScrollableObjects_QM_Player players = Add<SwipeScrollableObjects_QM_Player>(gm.QM_TeamSelectPanel, "PlayerTeams");
		players.obj = Items(players.gameObject, TeamNames.Length);
		SwipeScrollableObjects_QM_Opponent opponents = Add<SwipeScrollableObjects_QM_Opponent>(gm.QM_TeamSelectPanel, "OpponentTeams");
		opponents.obj = Items(opponents.gameObject, TeamNames.Length);
		gm.Tour_TeamSelectPanel = Child(gm.CanvasTeam, "Tour_TeamSelectPanel", false);
		gm.QM_GroundSelection = Child(gm.CanvasTeam, "QM_GroundSelection", false);
		gm.QM_GroundName = Add<Text>(gm.QM_GroundSelection, "QM_GroundName");
		gm.QM_GroundSelect_CoinText = Add<Text>(gm.QM_GroundSelection, "QM_GroundSelect_CoinText");
		gm.Overs_3_Img = Add<RawImage>(gm.QM_GroundSelection, "Overs_3_Img");
		gm.Overs_5_Img = Add<RawImage>(gm.QM_GroundSelection, "Overs_5_Img");
		gm.Overs_10_Img = Add<RawImage>(gm.QM_GroundSelection, "Overs_10_Img");
		gm.Overs_20_Img = Add<RawImage>(gm.QM_GroundSelection, "Overs_20_Img");
		gm.Easy_Img = Add<RawImage>(gm.QM_GroundSelection, "Easy_Img");
		gm.Medium_Img = Add<RawImage>(gm.QM_GroundSelection, "Medium_Img");
		gm.Difficult_Img = Add<RawImage>(gm.QM_GroundSelection, "Difficult_Img");
		gm.CanvasHolder = Child(root, "CanvasHolder", false);
		gm.TournamentSelection = Child(gm.CanvasHolder, "TournamentSelection", false);
		gm.TounamentTeamName = Add<Text>(gm.TournamentSelection, "TounamentTeamName");
		SwipeScrollableObjects_Tour tour = Add<SwipeScrollableObjects_Tour>(gm.TournamentSelection, "TourTeams");
		tour.obj = Items(tour.gameObject, TeamNames.Length);

		// spin to win: the six choices
		for (int i = 0; i < gm.buttonList.Length; i++)
		{
			gm.buttonList[i] = Add<GameManager.SpinButton>(root, "SpinButton" + i);
			gm.buttonList[i].index = i;
		}

		// the quick challenge list and the four sub-challenge lists (3D objects with TextMesh labels); under the kept
		// GameManager object, as a challenge result's next match shows the sub-challenges from the ground
		GameObject qc = Child(root, "QuickChallenges");
		GameObject qcBack = Child(qc, "BackGround", false);
		SwipeScrollableObjects1 qcList = qcBack.AddComponent<SwipeScrollableObjects1>();
		qcList.swipeCtrl = qcBack.AddComponent<SwipeControl2>();	// in the scene: QuickChallenges resets it when it shows the list
		qcList.obj = Items(Child(qcBack, "Objects"), 4, "title");
		for (int n = 1; n <= 4; n++)
		{
			GameObject sc = Child(root, "SubChallanges" + n);
			GameObject scBack = Child(sc, "BackGround", false);
			Transform[] items = Items(Child(scBack, "Objects"), 5, "ChallengeNo", "Obj1", "Obj2", "Obj3");
			switch (n)
			{
				case 1: scBack.AddComponent<SwipeScrollableObjects2>().obj = items; break;
				case 2: scBack.AddComponent<SwipeScrollableObjects3>().obj = items; break;
				case 3: scBack.AddComponent<SwipeScrollableObjects4>().obj = items; break;
				case 4: scBack.AddComponent<SwipeScrollableObjects5>().obj = items; break;
			}
		}
	}

	// A ground (BritOval, Swalec, EdgBaston) and the hit-and-score ground (FunGame).
	static void Ground()
	{
		Camera();
		GameObject root = Child(null, "InGame");
		InGamecontroller ig = root.AddComponent<InGamecontroller>();
		foreach (System.Reflection.FieldInfo f in typeof(InGamecontroller).GetFields())	// the team material assets
			if (f.FieldType == typeof(Material))
				f.SetValue(ig, new Material(Shader.Find("Standard")));
		root.AddComponent<AudioSource>();
		Add<BatsmanScript>(root, "Batsman");
		Add<BowlerScript>(root, "Bowler");
		Add<BallScript>(root, "Ball");
		Add<BallIndicatorScript>(root, "BallIndicator");
		Add<TossManagerForNewUI>(root, "TossManager");
		Runner runner = Add<Runner>(root, "Runner");
		runner.gameObject.AddComponent<Collider>();
		runner.gameObject.AddComponent<CharacterController>();
		Add<Umpire>(root, "Umpire");
		Add<BatsManHandTutorial>(root, "BatsManHandTutorial");
		Child(null, "Swipe_Direction_Indicator");
		Child(Child(null, "DuckObject"), "Duck", false);
	}

	static void MiniGameGecha()
	{
		Camera();
		Add<GachaManager>(null, "GachaManager");
	}
}
