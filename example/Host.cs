// Does the engine's part for the game scripts on the stand-in of stubs/UnityEngine:
// loads a scene, runs the frame loop, turns commands into clicks, key presses and slider moves, prints the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives a loaded scene from typed commands and prints what the player would see. Load builds the
/// scene, records where each object starts, runs three frames and prints the screen. Run parses one
/// command into a click, a one-frame key press, a slider move or a count of frames, then prints
/// unless play has stopped. Every frame passes through Step, which may call Load for the next scene
/// itself, so Load can be re-entered from inside Load or Run; the Scene field then tells the outer
/// caller that its scene is gone. Stopped turns true on a quit request or on a level name that
/// Scenes does not have.
/// </summary>
public class Host
{
	// One frame of real time, in seconds.
	public const float Frame = 0.02f;

	readonly TextWriter output;
	// Where the scene put each text, to show the texts that scripts move.
	readonly Dictionary<GameObject, Vector3> placed = new Dictionary<GameObject, Vector3>();
	/// <summary>
	/// Only these four exact colours get a label on screen; a text in any other colour, such as the
	/// default white, is printed without one.
	/// </summary>
	static readonly Dictionary<string, Color> colours = new Dictionary<string, Color> { { "green", Color.green }, { "cyan", Color.cyan }, { "red", Color.red }, { "black", Color.black } };
	public string Scene;
	public bool Stopped;

	public Host(TextWriter output)
	{
		this.output = output;
		Engine.Reset();
	}

	public void Load(string scene)
	{
		Scene = scene;
		Scenes.Build(scene);
		// TryAdd keeps the first position seen, so an object that outlives a scene change keeps
		// the place recorded when it first appeared.
		foreach (GameObject go in Engine.Objects)
			placed.TryAdd(go, go.transform.position);
		// A few frames, for the scripts' first Updates to settle the opening screen.
		for (int frame = 0; frame < 3 && Scene == scene && !Stopped; frame++)
			Step(Frame);
		// A Step that switched scenes has already run a nested Load, which printed the new screen,
		// so the old scene's screen is skipped here.
		if (Scene == scene && !Stopped)
			Print();
	}

	// click <Component>.<method> | key <KeyCode> | slide <object> <value> | wait <seconds>
	public void Run(string command)
	{
		// A null separator array splits on any whitespace, so runs of spaces between words are
		// ignored.
		string[] words = command.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		if (words[0] == "click" && words.Length == 2)
			Click(words[1]);
		else if (words[0] == "key" && words.Length == 2)
		{
			KeyCode key;
			if (!Enum.TryParse(words[1], out key))
			{
				output.WriteLine("no such key: " + words[1]);
				return;
			}
			// The key is handed to the engine for this one frame only.
			Step(Frame, key);
		}
		else if (words[0] == "slide" && words.Length == 3)
		{
			Slider slider = GameObject.Find(words[1])?.GetComponent<Slider>();
			if (slider == null)
			{
				output.WriteLine("nothing to slide: " + words[1]);
				return;
			}
			// The Slider setter clamps to minValue and maxValue, so a value past the top lands on
			// maxValue.
			slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);
			Step(Frame);
		}
		else if (words[0] == "wait" && words.Length == 2)
		{
			// Seconds become a rounded number of frames: wait 1.9 gives 95 frames, wait 0.02 gives
			// one, and wait 0.005 gives none.
			int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Frame);
			for (int i = 0; i < frames && !Stopped; i++)
				Step(Frame);
		}
		else
		{
			// A wrong word count or unknown verb gets this help and returns before any screen is
			// printed.
			output.WriteLine("commands: click <Component>.<method>, key <KeyCode>, slide <object> <value>, wait <seconds>");
			return;
		}
		if (!Stopped)
			Print();
	}

	void Click(string target)
	{
		// The first part names the component type and the last the method, so in a.b.c the middle
		// part plays no role.
		string[] parts = target.Split('.');
		// The component comes from the first object, in Engine.Objects order, that has one of that
		// type name.
		Component component = Engine.Objects.Select(go => go.GetComponent(parts[0])).FirstOrDefault(c => c != null);
		// Only a public method taking no arguments is found; any other name leaves method null.
		MethodInfo method = component?.GetType().GetMethod(parts[parts.Length - 1], Type.EmptyTypes);
		if (method == null)
		{
			output.WriteLine("nothing to click: " + target);
			return;
		}
		try
		{
			object result = method.Invoke(component, null);
			// A method returning an IEnumerator has only built the routine, so it is started on
			// the same component to run over later frames.
			if (result is IEnumerator routine)
				((MonoBehaviour)component).StartCoroutine(routine);
		}
		catch (TargetInvocationException e)
		{
			// An exception from inside the method is printed as its type name and message, and the
			// frame below still runs.
			output.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
		Step(Frame);
	}

	void Step(float seconds, params KeyCode[] keys)
	{
		string level = Engine.Step(seconds, keys);
		// A quit request in a frame wins over a level change asked for in that same frame.
		if (Engine.QuitAsked)
		{
			output.WriteLine("quit");
			Stopped = true;
		}
		else if (level != null)
		{
			output.WriteLine("level: " + level);
			// A level Scenes does not have, such as Menu after the splash, ends play.
			if (Scenes.Has(level))
				Load(level);
			else
				Stopped = true;
		}
	}

	public void Print()
	{
		GameObject canvas = GameObject.Find("Canvas");
		output.WriteLine("-- " + Scene);
		foreach (GameObject go in Engine.Objects)
		{
			Text text = go.GetComponent<Text>();
			if (text != null && text.enabled)
			{
				// When no colour matches, FirstOrDefault yields a default pair whose Key is null,
				// so no label is added.
				string colour = colours.FirstOrDefault(pair => pair.Value.Equals(text.color)).Key;
				Vector3 place;
				// Only a text whose recorded place differs from where it is now gets an "at"
				// position.
				bool moved = placed.TryGetValue(go, out place) && place != go.transform.position;
				output.WriteLine(go.name + ": " + text.text + (colour != null ? " (" + colour + ")" : "") + (moved ? " at " + go.transform.position : ""));
			}
			Animator animator = go.GetComponent<Animator>();
			if (animator != null && animator.state != null)
				output.WriteLine(go.name + " plays " + animator.state);
			SpriteRenderer picture = go.GetComponent<SpriteRenderer>();
			if (picture != null && picture.enabled && picture.sprite != null)
				output.WriteLine(go.name + ": [" + picture.sprite.name + "]");
			Slider slider = go.GetComponent<Slider>();
			if (slider != null)
				output.WriteLine(go.name + ": " + slider.value + "/" + slider.maxValue);
		}
		if (canvas != null)
		{
			// An object counts as shown when its position equals the canvas position exactly; the
			// canvas itself is left out.
			string[] shown = Engine.Objects.Where(go => go != canvas && go.transform.position == canvas.transform.position).Select(go => go.name).ToArray();
			output.WriteLine("shown: " + string.Join(", ", shown));
		}
		// Spawned copies are recognised by the "(Clone)" suffix on their names.
		string[] clones = Engine.Objects.Where(go => go.name.EndsWith("(Clone)")).Select(go => go.name).ToArray();
		if (clones.Length > 0)
			output.WriteLine("spawned: " + string.Join(", ", clones));
	}
}
