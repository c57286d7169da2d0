/*
 * Engine calls each builder when it loads that scene, and a scene's index is its place in
 * Register, so Splash is 0 and is the scene that Player.Start loads first. Each builder makes
 * GameObjects with Make, attaches components with Add, and then links the scripts' public fields
 * to each other and to the scene's transforms. Scripts only wake after the builder returns, so
 * they see every link, whatever order the links are set in.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes in build order, each built from the game's own classes with the objects, links
/// and inspector values its scripts look up. Every empty asset field gets a blank placeholder named
/// after the field.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("Splash", Splash);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("InGame", InGame);
		Engine.AddScene("ScrollTest", ScrollTestScene);
	}

	/// <summary>
	/// Parent goes first, so the position is taken relative to it; with no parent it is the world
	/// position.
	/// </summary>
	static GameObject Make(string name, string tag, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	/// <summary>
	/// A field counts as an asset when its type is one of these or derives from one, so a Texture2D
	/// field matches through Texture.
	/// </summary>
	static readonly Type[] Assets = { typeof(Texture), typeof(GUISkin), typeof(Font), typeof(AudioClip), typeof(Sprite), typeof(RuntimeAnimatorController) };

	static T Add<T>(GameObject go) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		// Components that are not MonoBehaviours are returned without this step.
		if (c is MonoBehaviour)
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				// A field the script's own initialiser already set keeps its value.
				if (Array.Exists(Assets, t => t.IsAssignableFrom(f.FieldType)) && f.GetValue(c) == null)
				{
					// Made with the field's declared type, so a Texture2D field gets a Texture2D.
					UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
					// Engine.Show prints sprite and clip names, so its lines name the field an
					// asset came from.
					placeholder.name = f.Name;
					f.SetValue(c, placeholder);
				}
			}
		return c;
	}

	static Camera MainCamera(Vector3 position)
	{
		return Add<Camera>(Make("Main Camera", "MainCamera", position));
	}

	static void Splash()
	{
		Add<SplashTimer>(MainCamera(new Vector3(0f, 0f, -10f)).gameObject);
	}

	static void Menu()
	{
		Camera cam = MainCamera(new Vector3(0f, 0f, -10f));
		AudioSource music = Add<AudioSource>(cam.gameObject);
		MenuUI menu = Add<MenuUI>(cam.gameObject);
		// Read after Add<MenuUI>, so an empty MenuSound has already been filled; reading it before
		// that Add would leave the clip null.
		music.clip = menu.MenuSound;
		Add<LifeScreen>(cam.gameObject);
		Add<Leaderboard>(cam.gameObject);
		GameObject about = Make("About", "Untagged", Vector3.zero);
		GUITouchScroll credits = Add<GUITouchScroll>(about);
		credits.numRows = 25;
		credits.rowSize = new Vector2(1920f, 100f);
		GameObject background = Make("Background", "Untagged", new Vector3(0f, 0f, 10f));
		Add<Renderer>(background);
		Add<FloatingBG>(background);
		// Engine.LoadLevel runs Awake and OnEnable only after the builder returns, and Start in
		// the first frame, so these links are in place before MenuUI first runs.
		menu.cam = cam;
		menu.BG = background.transform;
		menu.AboutScreenObj = about;
	}

	static void ScrollTestScene()
	{
		Add<ScrollTest>(MainCamera(new Vector3(0f, 0f, -10f)).gameObject);
	}

	/// <summary>
	/// Every prop is a sprite with a box: trigger true for pick-ups and smoke, false for solid
	/// ground and obstacles.
	/// </summary>
	static GameObject Prop(string name, string tag, Vector3 position, Vector3 size, bool trigger)
	{
		GameObject go = Make(name, tag, position);
		Add<SpriteRenderer>(go);
		BoxCollider box = Add<BoxCollider>(go);
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	/// <summary>The hero runs right along the ground from x 0: coins at 4 to 6, an obstacle at 30,
	/// a standing ghost at 38. The chasing ghost starts behind, the boost meter sits in the view's corner.</summary>
	static void InGame()
	{
		Camera cam = MainCamera(new Vector3(2.7f, 0f, -10f));
		Add<CameraFollow>(cam.gameObject);
		Add<Help>(cam.gameObject);
		// Disabled, so Engine still calls its Awake but not OnEnable, Start, Update or OnGUI.
		Add<MenuUI>(cam.gameObject).enabled = false;
		Add<Pause>(cam.gameObject);
		Add<GiftForm>(cam.gameObject);
		// As a child of the camera it keeps 9 units behind the view on x, and its 20-unit-high
		// trigger box spans the view.
		GameObject destroyer = Make("Destroyer", "Untagged", new Vector3(-9f, 0f, 10f), cam.transform);
		Add<BoxCollider>(destroyer).size = new Vector3(1f, 20f, 20f);
		destroyer.GetComponent<BoxCollider>().isTrigger = true;
		Add<Destroyer>(destroyer);

		GameObject smoke = Prop("Smoke", "Smoke", Vector3.zero, new Vector3(0.5f, 0.5f, 1f), true);
		GameObject fight = Make("Fight", "Untagged", Vector3.zero);
		Add<SpriteRenderer>(fight);
		// Taken out of the scene, so the prefabs are neither woken nor shown; scripts get only
		// their transforms to copy.
		Engine.MakePrefab(smoke);
		Engine.MakePrefab(fight);

		GameObject hero = Make("Hero", "Player", new Vector3(0f, -1.83f, 0f));
		hero.transform.localScale = new Vector3(0.24f, 0.24f, 0.82f);
		Rigidbody body = Add<Rigidbody>(hero);
		body.mass = 0.1f;
		body.drag = 1f;
		Add<BoxCollider>(hero);
		Add<Animator>(hero);
		Add<SpriteRenderer>(hero);
		Add<AudioSource>(hero);
		PlayerControl player = Add<PlayerControl>(hero);
		// A child of the hero, so the camera target keeps 15.6 units ahead of it.
		player.camTarget = Make("CameraTarget", "CameraTarget", new Vector3(15.6f, -0.36f, 0f), hero.transform).transform;
		player.TrailObject = Make("Trail", "Untagged", new Vector3(-2f, 0f, 0f), hero.transform);
		player.UnicornDestroyer = Make("UnicornDestroyer", "Untagged", new Vector3(3f, 0f, 0f), hero.transform);
		player.FightFab = fight.transform;
		player.JumpSmoke = smoke.transform;
		player.progressSpeed = 112f;
		player.minDistance = 0.6f;
		player.JumpSpeed = 0.5f;
		player.MainCam = cam.gameObject;
		player.Hero = hero;
		player.heroSprite = hero.GetComponent<SpriteRenderer>();
		player.cam = cam;

		// Centred at x 90 and 220 wide, the ground spans x -20 to 200, and its top is at y -2.3,
		// under the hero at -1.83.
		Prop("Ground", "ground", new Vector3(90f, -2.8f, 0f), new Vector3(220f, 1f, 10f), false);
		// i = 0, 1 and 2 put coins at x 4, 5 and 6, at the hero's height, so a run along the
		// ground meets them.
		for (int i = 0; i < 3; i++)
			Prop("Coin", "Coin", new Vector3(4f + i, -1.83f, 0f), new Vector3(0.5f, 0.5f, 1f), true);
		Prop("Obstacle", "Obstacle", new Vector3(30f, -1.7f, 0f), new Vector3(1f, 1.2f, 1f), false);
		Prop("Ghost", "Bhoot", new Vector3(38f, -1.6f, 0f), new Vector3(1f, 1.4f, 1f), false);

		// Starts 4 units behind the hero at x 0.
		GameObject chaser = Make("Chasing ghost", "Untagged", new Vector3(-4f, 0f, 0f));
		Add<SpriteRenderer>(chaser);
		Add<Animator>(chaser);
		Add<AudioSource>(chaser);
		Add<Enemy>(chaser).speed = 6f;

		GameObject meter = Make("BoostMeter", "BoostMeter", Vector3.zero);
		Add<Renderer>(meter);
		Add<BoxCollider>(meter);
		Boost boost = Add<Boost>(meter);
		boost.GoRed = Make("Red", "Untagged", Vector3.zero, meter.transform);
		boost.GoBlack = Make("Black", "Untagged", Vector3.zero, meter.transform);
		boost.NyanObject = Make("Nyan", "Untagged", new Vector3(-1f, 0f, 0f), meter.transform);
		Add<SpriteRenderer>(boost.GoRed);
		Add<SpriteRenderer>(boost.GoBlack);
		Add<SpriteRenderer>(boost.NyanObject);
		boost.SmokeFab = smoke.transform;
		boost.PlayerTransform = hero.transform;
		boost.camTransform = cam.transform;
		boost.drainValue = 0f;
		boost.DrainRate = 600f;
		boost.FillRate = 300f;

		// As a child of the camera at z 20, the background moves with the view.
		GameObject background = Make("Background", "Untagged", new Vector3(0f, 0f, 20f), cam.transform);
		Add<Renderer>(background);
		Add<Scroll>(background).MainCam = cam.gameObject;
		Add<BootyShake>(background).Hero = hero;
		player.BG = background.transform;

		GameObject storage = Make("Storage", "Untagged", Vector3.zero);
		Add<Storage>(storage);
		Add<DontDestroy>(storage);
	}
}
