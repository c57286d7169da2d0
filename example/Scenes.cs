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

	static GameObject Make(string name, string tag, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			bool asset = typeof(Texture).IsAssignableFrom(f.FieldType) || typeof(GUISkin).IsAssignableFrom(f.FieldType)
				|| typeof(Font).IsAssignableFrom(f.FieldType) || typeof(AudioClip).IsAssignableFrom(f.FieldType)
				|| typeof(Sprite).IsAssignableFrom(f.FieldType) || typeof(RuntimeAnimatorController).IsAssignableFrom(f.FieldType);
			if (asset && f.GetValue(c) == null)
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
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
		menu.cam = cam;
		menu.BG = background.transform;
		menu.AboutScreenObj = about;
	}

	static void ScrollTestScene()
	{
		Add<ScrollTest>(MainCamera(new Vector3(0f, 0f, -10f)).gameObject);
	}

	static void InGame()
	{
	}
}
