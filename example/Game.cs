// The start: plays Unity's part for the game's scripts. It makes the prefabs and scenes, runs
// frames, and passes typed commands (button clicks, keys, shots) to the scripts, one a line:
//   press <Script>.<Method> [argument] | key <KeyCode> | wait <seconds> | shoot <object> | show | quit
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static partial class Game
{
	const float FrameLength = 0.05f;

	public static void Main ()
	{
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null && line.Trim () != "quit")
			Do (line);
	}

	public static void Start ()
	{
		Engine.Reset ();
		switched.Clear ();
		MakePrefabs ();
		Engine.AddScene ("Menu", MenuScene);
		Engine.AddScene ("Guns", () => Make<GunManager> ("GunManager"));
		Engine.AddScene ("Classic", GameScene);
		Engine.AddScene ("Modern", GameScene);
		SceneManager.LoadScene ("Menu");
		Step ();
	}

	public static void Do (string line)
	{
		string[] words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? words[1].Trim () : "";
		switch (words.FirstOrDefault ()) {
		case "press":
			Press (rest);
			break;
		case "key":
			if (!Enum.TryParse (rest, out KeyCode key)) {
				Console.WriteLine ("No key " + rest);
				break;
			}
			Engine.HoldKey (key);
			Step ();
			break;
		case "wait":
			if (!float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
				Console.WriteLine ("wait takes seconds, e.g. wait 2.5");
				break;
			}
			for (int i = 0; i < Math.Round (seconds / FrameLength); i++)
				Step ();
			break;
		case "shoot":
			Shoot (rest);
			break;
		case "show":
			Show ();
			break;
		case null:
			break;
		default:
			Console.WriteLine ("Unknown command: " + line.Trim () + " (press, key, wait, shoot, show, quit)");
			break;
		}
	}

	// One frame; when it loads a scene, two more: the scene's scripts start in the first, and the
	// objects they make (a level's targets) in the second.
	static void Step ()
	{
		int loads = Engine.scenesLoaded;
		Engine.Frame (FrameLength);
		if (Engine.scenesLoaded != loads) {
			Engine.Frame (FrameLength);
			Engine.Frame (FrameLength);
		}
	}

	// What a UI button's OnClick does: calls a public method of the active script of that class.
	static void Press (string what)
	{
		string[] parts = what.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string[] target = parts.FirstOrDefault ()?.Split ('.') ?? new string[0];
		Type type = target.Length == 2 ? typeof(GameManager).Assembly.GetType (target[0]) : null;
		MethodInfo method = type?.GetMethod (target[1], BindingFlags.Public | BindingFlags.Instance);
		var script = type == null ? null : Object.FindObjectOfType (type);
		if (method == null || !script) {
			Console.WriteLine ("No active script with that button: " + what + " (press <Script>.<Method> [argument])");
			return;
		}
		ParameterInfo[] parameters = method.GetParameters ();
		object[] args;
		try {
			if (parameters.Length != parts.Length - 1)
				throw new FormatException ();
			args = parameters.Select (p => Convert.ChangeType (parts[1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
		} catch (FormatException) {
			Console.WriteLine (target[0] + "." + target[1] + " takes " + (parameters.Length == 0 ? "no argument" : "an argument of type " + parameters[0].ParameterType.Name));
			return;
		}
		try {
			method.Invoke (script, args);
		} catch (TargetInvocationException e) {
			Debug.LogError (e.InnerException.ToString ());
		}
		Step ();
	}

	// The player's shot: the drawn gun spends a bullet and the named object takes the damage.
	static void Shoot (string name)
	{
		WeaponBehavior gun = Object.FindObjectsOfType<WeaponBehavior> ().FirstOrDefault (g => g.isActiveAndEnabled);
		if (gun == null || gun.bulletsLeft <= 0) {
			Console.WriteLine (gun == null ? "No gun drawn" : "Click: no bullets left");
		} else {
			gun.bulletsLeft--;
			GameObject hit = Engine.Objects.FirstOrDefault (o => o.name == name && Shootable (o));
			if (hit)
				hit.SendMessage ("ApplyDamage", 100f);
			else
				Console.WriteLine ("Missed");
		}
		Step ();
	}

	// The names of the objects that can be shot now.
	public static string[] Targets ()
	{
		return Engine.Objects.Where (Shootable).Select (o => o.name).ToArray ();
	}

	static bool Shootable (GameObject o)
	{
		Collider collider = o.GetComponent<Collider> ();
		return collider && collider.enabled && o.activeInHierarchy;
	}

	static void Show ()
	{
		Console.WriteLine ("scene: " + Engine.loadedScene);
		foreach (Text text in Object.FindObjectsOfType<Text> ())
			Console.WriteLine ("  " + text.name + ": " + text.text.Replace ("\n\n", " / ") + (text.color.Equals (Color.red) ? " [red]" : ""));
		foreach (Scrollbar bar in Object.FindObjectsOfType<Scrollbar> ())
			Console.WriteLine ("  " + bar.name + ": " + bar.value);
		switched.RemoveAll (o => !o);
		Console.WriteLine ("on: " + string.Join (" ", switched.Where (On).Select (Label)));
		Console.WriteLine ("off: " + string.Join (" ", switched.Where (o => !On (o)).Select (Label)));
		Console.WriteLine ("targets: " + string.Join (" ", Targets ()));
		AudioSource music = Object.FindObjectOfType<AudioSource> ();
		if (music)
			Console.WriteLine ("volume: " + AudioListener.volume + ", music " + (music.isPlaying ? "playing" : "paused"));
	}

	static bool On (GameObject o)
	{
		Image image = o.GetComponent<Image> ();
		return o.activeSelf && (!image || image.enabled);
	}

	static string Label (GameObject o)
	{
		Sprite sprite = o.GetComponent<Image> ()?.sprite;
		return o.name + (sprite ? "(" + sprite.name + ")" : "");
	}
}
