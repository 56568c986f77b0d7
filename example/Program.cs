// The start: a console program that does the engine's part. It registers the levels, loads the one named by
// its argument (default 0) and plays the commands read from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Levels.Register();
		// The argument must be a whole number or int.Parse throws, and it must index one of the
		// registered levels.
		Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		// Engine.quit is checked before each read, so once a frame sets it no further line is
		// consumed.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	/// <summary>
	/// press BUTTON | hold BUTTON SECONDS | axis NAME VALUE [SECONDS] | wait SECONDS | show
	/// </summary>
	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = w.Length > 0 ? w[0] : "";
		// seconds starts at one frame, 1/60 s, which an axis command keeps when it gives only a
		// value.
		float value, seconds = 1f / 60;
		if (command == "show" && w.Length == 1)
		{
			Show();
		}
		else if (command == "press" && w.Length == 2)
		{
			// A press is a hold of exactly one frame.
			Hold(w[1], 1);
		}
		else if (command == "hold" && w.Length == 3 && Number(w[2], out seconds))
		{
			// For example, "hold Interact 0.5" keeps the button down for 30 frames.
			Hold(w[1], Frames(seconds));
		}
		else if (command == "wait" && w.Length == 2 && Number(w[1], out seconds))
		{
			Step(Frames(seconds));
		}
		else if (command == "axis" && w.Length > 2 && Number(w[w.Length - 1], out value))
		{
			// Axis names hold spaces ("Mouse X"): the numbers are the last one or two words.
			int end = w.Length - 1;
			// With two trailing numbers the last is the duration and the one before it the value.
			// For "axis Mouse X 2 0.5", end starts at 4, "2" parses, end drops to 3, and Mouse X
			// is 2 for 30 frames. The end > 2 test leaves at least one word for the name.
			if (end > 2 && Number(w[end - 1], out float first))
			{
				seconds = value;
				value = first;
				end--;
			}
			string axis = string.Join(" ", w, 1, end - 1);
			Input.SetAxis(axis, value);
			Step(Frames(seconds));
			// The axis goes back to 0 afterwards, so one command's input does not carry into the
			// next.
			Input.SetAxis(axis, 0);
		}
		else
		{
			Console.WriteLine("not understood: " + line);
		}
	}

	private static bool Number(string text, out float number)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
	}

	private static int Frames(float seconds)
	{
		// Rounds to whole frames at 60 per second and never returns fewer than one: 0.5 s gives 30
		// frames, and 0.001 s still gives 1.
		return Math.Max(1, (int)Math.Round(seconds * 60));
	}

	private static void Step(int frames)
	{
		// Stops early once a frame sets Engine.quit, so the rest of a long hold or wait is
		// dropped.
		for (int i = 0; i < frames && !Engine.quit; i++)
		{
			Engine.Frame();
		}
	}

	private static void Hold(string button, int frames)
	{
		Input.Press(button);
		Step(frames);
		Input.Release(button);
	}

	private static void Show()
	{
		GameObject p = GameObject.FindWithTag("Player");
		// The credits level makes no player, so the moving and holding fields then print empty
		// through the null-conditional.
		Player player = p == null ? null : p.GetComponent<Player>();
		Console.WriteLine(FormattableString.Invariant($"level {Application.loadedLevel} time {Time.time:F2} quality {QualitySettings.GetQualityLevel()} moving {player?.IsMovingAvailable} holding {player?.IsHoldingSomething}"));
		foreach (GameObject g in Engine.scene.Where(g => g.activeInHierarchy))
		{
			string s = "  " + g.name + " " + g.transform.position;
			TextMesh text = g.GetComponent<TextMesh>();
			Renderer renderer = g.GetComponent<Renderer>();
			Camera camera = g.GetComponent<Camera>();
			CameraFade fade = g.GetComponent<CameraFade>();
			if (text != null)
			{
				s += " text \"" + text.text.Replace("\n", "\\n") + "\"";
			}
			if (renderer != null)
			{
				// A renderer with no material prints "none" in place of its name and colour.
				s += " material " + (renderer.material == null ? "none" : renderer.material.name + " " + renderer.material.color) + (renderer.enabled ? " shown" : " hidden");
			}
			if (camera != null)
			{
				// Expects each camera object to also carry MotionBlur and SSAOEffect, as Rig gives
				// its camera; otherwise GetComponent returns null here.
				s += FormattableString.Invariant($" fov {camera.fieldOfView:F1} blur {g.GetComponent<MotionBlur>().blurAmount:F2} ssao {(g.GetComponent<SSAOEffect>().enabled ? "on" : "off")}");
			}
			if (fade != null)
			{
				s += " fade " + fade.color;
			}
			// Lists only the clips the Animation has already created, since the stub makes a clip
			// the first time it is looked up by name.
			if (g.animation != null)
			{
				foreach (AnimationState clip in g.animation)
				{
					s += FormattableString.Invariant($" {clip.name} speed {clip.speed}");
				}
			}
			Console.WriteLine(s);
		}
	}
}
