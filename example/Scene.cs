// The host's part of a scene, as the engine's editor and player would give it: objects made in code,
// a script's public fields filled as the inspector would, and the player's gestures, frame by frame.
using UnityEngine;

public static class Scene
{
	public const float Step = 0.1f;
	/// <summary>The screen point of a gun scene's "TrigrButton".</summary>
	public static readonly Vector3 TriggerPoint = new Vector3(700, 400, 0);

	public static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		var made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	/// <summary>The main camera at (10, 0, 0) turned side-on: screen x runs along world z, screen y along y.</summary>
	public static Camera SideCamera()
	{
		var camera = Make("Main Camera", 10);
		camera.tag = "MainCamera";
		camera.transform.rotation = Quaternion.Euler(0, -90, 0);
		return camera.AddComponent<Camera>();
	}

	public static void Set(object script, string field, object value) => script.GetType().GetField(field)?.SetValue(script, value);

	/// <summary>Fills each unset public field as the inspector would: an object of its own (with a sound
	/// source), an engine component on an object of its own, or a clip 0.3 s long. Links to other
	/// scripts are the scene's to set first.</summary>
	public static T Wire<T>(T script) where T : MonoBehaviour
	{
		foreach (var field in script.GetType().GetFields())
		{
			var type = field.FieldType;
			if (field.IsStatic || field.GetValue(script) != null || type.IsSubclassOf(typeof(MonoBehaviour)))
				continue;
			if (type == typeof(AudioClip))
				field.SetValue(script, Host.Clip(0.3f));
			else if (type == typeof(GameObject))
			{
				var made = Make(field.Name);
				made.AddComponent<AudioSource>();
				field.SetValue(script, made);
			}
			else if (type == typeof(Transform))
				field.SetValue(script, Make(field.Name).transform);
			else if (type.IsSubclassOf(typeof(Component)))
				field.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(Make(field.Name), null));
		}
		return script;
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(Step);
	}

	public static void Press(Vector3 at, bool held)
	{
		Input.mousePosition = at;
		Host.SetMouseButton(0, held);
		Host.Frame(Step);
	}

	/// <summary>Presses on the object, moves the mouse by (dx, dy) screen pixels the next frame, then releases.</summary>
	public static void Drag(GameObject target, float dx, float dy)
	{
		var from = Camera.main.WorldToScreenPoint(target.transform.position);
		Press(from, true);
		Press(from + new Vector3(dx, dy, 0), true);
		Press(from + new Vector3(dx, dy, 0), false);
	}

	/// <summary>A press and a release, then one frame more, so taps come 0.3 s apart.</summary>
	public static void Tap(Vector3 at)
	{
		Press(at, true);
		Press(at, false);
		Frames(1);
	}
}

/// <summary>A gun scene: the trigger script on the gun, a magazine that drags up, a slide that pulls
/// along z, a "TrigrButton" BoxCollider2D at a screen point and a side-on main camera.</summary>
public class GunScene<TTrigger, TMagazine, TSlide>
	where TTrigger : MonoBehaviour, new() where TMagazine : MonoBehaviour, new() where TSlide : MonoBehaviour, new()
{
	public readonly TTrigger Trigger;
	public readonly TMagazine Magazine;
	public readonly TSlide Slide;

	public GunScene(string tag = "Pistol")
	{
		Scene.SideCamera();
		Scene.Make("TrigrButton", Scene.TriggerPoint.x, Scene.TriggerPoint.y).AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
		var gun = Scene.Make("Gun");
		gun.tag = tag;
		Trigger = gun.AddComponent<TTrigger>();

		var slide = Scene.Make("Slide", 0, 0, 2.5f);
		slide.AddComponent<BoxCollider>();
		Slide = slide.AddComponent<TSlide>();
		var rest = Scene.Make("SlideRest", 0, 0, 2.5f);
		Scene.Set(Slide, "FT", Trigger);
		Scene.Set(Slide, "maxposition", 3f);
		Scene.Set(Slide, "minposition", 2f);
		Scene.Set(Slide, "loderDrag", rest);
		Scene.Set(Trigger, "mouseDrag", Slide);
		Scene.Set(Trigger, "loder", slide);
		Scene.Set(Trigger, "loderPosition", rest);

		var magazine = Scene.Make("Magazine", 0, -2);
		magazine.AddComponent<BoxCollider>();
		magazine.AddComponent<Animator>();
		Magazine = magazine.AddComponent<TMagazine>();
		Scene.Set(Magazine, "FTG", Trigger);
		Scene.Set(Magazine, "maxposition", -1f);

		Scene.Wire(Trigger);
		Scene.Wire(Slide);
		Scene.Wire(Magazine);
	}

	public void InsertMagazine() => Scene.Drag(Magazine.gameObject, 0, 110);
	/// <summary>A full pull: the slide passes its end at z 3.5.</summary>
	public void PullSlide() => Scene.Drag(Slide.gameObject, 100, 0);
	public void TapTrigger() => Scene.Tap(Scene.TriggerPoint);
}
