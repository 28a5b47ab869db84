// The two scenes that Unity would load, built in code with the objects and prefabs that the scripts
// look up. Art is blank: textures and clips are placeholders named after their fields.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each builder relies on the stub engine here: new GameObject puts the object into the scene at
/// once, and AddComponent runs Awake at once. Start runs only on the next Engine.Step, after the
/// builder has set every field.
/// </summary>
public static class Scenes
{
	/// <summary>Main_Menu: the camera with the menu, the music and the background.</summary>
	public static void MainMenu()
	{
		GameObject camera = MainCamera();
		// Fill runs after AddComponent has already sent Awake, so the filled textures and clips
		// are there for Start and later messages but not for Awake.
		Fill(camera.AddComponent<Menu_Main>());
		camera.AddComponent<DataPath>();
		Background();
	}

	/// <summary>Scene1: the game, with the walls, the spawner, the HUD and the prefabs.</summary>
	public static void Scene1()
	{
		GameObject camera = MainCamera();
		TouchInput touchInput = Fill(camera.AddComponent<TouchInput>());
		Fill(camera.AddComponent<Menu_InGame>());
		BoundaryWalls walls = camera.AddComponent<BoundaryWalls>();
		Background();

		Transform wallsParent = new GameObject("Walls").transform;
		// Each wall is a full box of the given size around its position. With orthographicSize 10
		// the camera sees y from -10 to 10, so this wall's top face at -11.5 sits below the
		// screen. The side walls' inner faces at -6.5 and 6.5 lie just outside the 5.625 half
		// width that a 1080 by 1920 screen shows.
		walls.wallBottom = Wall("WallBottom", wallsParent, new Vector3(0, -12, 0), new Vector3(12, 1, 2));
		walls.wallLeft = Wall("WallLeft", wallsParent, new Vector3(-7, 0, 0), new Vector3(1, 30, 2));
		walls.wallRight = Wall("WallRight", wallsParent, new Vector3(7, 1, 0), new Vector3(1, 30, 2));

		GameObject spawner = new GameObject("Spawner");
		Instantiate_Alphabet spawn = spawner.AddComponent<Instantiate_Alphabet>();
		// The four spawn points are 2.5 units apart, centred on x = 0, at y = 7.
		spawn.InstPoint1 = Point("InstPoint1", spawner.transform, new Vector3(-3.75f, 7, 0));
		spawn.InstPoint2 = Point("InstPoint2", spawner.transform, new Vector3(-1.25f, 7, 0));
		spawn.InstPoint3 = Point("InstPoint3", spawner.transform, new Vector3(1.25f, 7, 0));
		spawn.InstPoint4 = Point("InstPoint4", spawner.transform, new Vector3(3.75f, 7, 0));
		// Sets the public fields chr_A to chr_Z by name, so Instantiate_Alphabet must declare each
		// one: GetField gives null for a missing name, and SetValue on null throws.
		for (char c = 'A'; c <= 'Z'; c++) typeof(Instantiate_Alphabet).GetField("chr_" + c).SetValue(spawn, Letter(c));
		GameObject levelMsg = new GameObject("CurLevelMsg");
		levelMsg.AddComponent<GUIText>();
		levelMsg.AddComponent<Notify_CurLevel>();
		// As a prefab the message object is skipped by SceneObjects, so its Notify_CurLevel gets
		// no Start or Update until a clone of it is made.
		spawn.prefab_ShowCurLevelMsg = Prefab(levelMsg);

		// Dictionary.txt is read from the program's own folder while the scene is built; if it is
		// missing, File.ReadAllText throws and Scene1 is left half built.
		touchInput.textAsset_Dictionary = new TextAsset { name = "Dictionary", text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Dictionary.txt")) };
		touchInput.guiTex_Enter = new GameObject("EnterButton").AddComponent<GUITexture>();
		// Instantiate copies the tag to each clone.
		GameObject showMsg = new GameObject("ShowMsg") { tag = "msg" };
		Fill(showMsg.AddComponent<ShowMsg>());
		touchInput.prefab_ShowMsg = Prefab(showMsg);
		GameObject achieveMsg = new GameObject("AchieveMsg") { tag = "achieveMsg" };
		achieveMsg.AddComponent<GUIText>();
		achieveMsg.AddComponent<AudioSource>();
		achieveMsg.AddComponent<Notify_Achievement>();
		touchInput.prefab_AchieveMsg = Prefab(achieveMsg);
		GameObject explosion = new GameObject("Explosion");
		explosion.AddComponent<AudioSource>();
		explosion.AddComponent<Explosion>();
		touchInput.prefab_Explosion = Prefab(explosion);

		new GameObject("RayCaster").AddComponent<RayCaster>().transform.position = new Vector3(-5, 5, 0);
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<Start_Admob>().PlaneHUD_BottomPonit = Point("PlaneHUD_Bottom", ads.transform, new Vector3(0, 7.6f, 0));
		GameObject fps = new GameObject("FPS");
		// GUIText positions are viewport fractions, so 0.8, 0.02 puts the text near the bottom
		// right corner, at 864, 38.4 in pixels.
		fps.transform.position = new Vector3(0.8f, 0.02f, 0);
		fps.AddComponent<GUIText>();
		fps.AddComponent<FPSHUD>();
		new GameObject("Swipe").AddComponent<SwipeDetector4ways>();
		new GameObject("GridProjection").AddComponent<Rotate_GridProjection>().transform.position = new Vector3(0, 0, 1);
		GameObject hud = new GameObject("HUDTexture");
		hud.AddComponent<GUITexture>();
		hud.AddComponent<GuiTex_AutoAdjust>();
	}

	static GameObject MainCamera()
	{
		GameObject go = new GameObject("Main Camera") { tag = "MainCamera" };
		go.transform.position = new Vector3(0, 0, -10);
		// With orthographicSize 10 on a 1920 pixel high screen, one world unit is 96 pixels: a
		// letter at world (0, 7) shows at screen 540, 1632.
		go.AddComponent<Camera>().orthographicSize = 10;
		go.AddComponent<AudioSource>();
		go.AddComponent<GameSettings>();
		return go;
	}

	static void Background()
	{
		new GameObject("GameBgMusic").AddComponent<AudioSource>();
		new GameObject("Plane_BG").AddComponent<MeshRenderer>().transform.position = new Vector3(0, 0, 5);
	}

	static Transform Wall(string name, Transform parent, Vector3 position, Vector3 size)
	{
		// Point sets the world position before parenting, and the parent setter does not move the
		// child, so the wall ends up exactly at the given position.
		Transform wall = Point(name, parent, position);
		wall.gameObject.AddComponent<Collider>().size = size;
		return wall;
	}

	static Transform Point(string name, Transform parent, Vector3 position)
	{
		Transform point = new GameObject(name).transform;
		point.position = position;
		point.parent = parent;
		return point;
	}

	/// <summary>A letter: a Rigidbody and Alphabet, and a child with the look and the 1x1x1 box.</summary>
	static Transform Letter(char letter)
	{
		GameObject go = new GameObject("Chr_" + letter) { tag = "alphabet" };
		go.AddComponent<Rigidbody>();
		go.AddComponent<Alphabet>();
		// The body is placed at the world origin, where the root also sits, so it is centred on
		// the root; Instantiate later moves both by the same offset.
		Transform body = Point("Body", go.transform, Vector3.zero);
		body.gameObject.AddComponent<MeshRenderer>();
		body.gameObject.AddComponent<Collider>();
		return Prefab(go);
	}

	static Transform Prefab(GameObject go)
	{
		Engine.MakePrefab(go);
		return go.transform;
	}

	/// <summary>Sets each unset texture, clip, skin and style field: textures and clips named after the
	/// field less its prefix (tex_Bg1 gives "Bg1").</summary>
	static T Fill<T>(T script)
	{
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			// IndexOf gives -1 for a name without an underscore, so the whole name is kept. With
			// more than one underscore only the first splits: tex_Btn_Play gives Btn_Play.
			string name = f.Name.Substring(f.Name.IndexOf('_') + 1);
			if (f.FieldType == typeof(Texture2D)) f.SetValue(script, new Texture2D { name = name });
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = name });
			if (f.FieldType == typeof(GUISkin)) f.SetValue(script, new GUISkin());
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(script, new GUIStyle());
		}
		return script;
	}
}
