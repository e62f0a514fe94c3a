using System;
using System.Globalization;
using UnityEngine;
using net.unity.vr.fxvrsdk.sensor;

namespace player
{
	/// <summary>
	/// Plays the host's part on the engine stand-in: loads the first scene, runs frames of 1/60 s
	/// and takes typed commands, one a line, until Quit or the end of the input.
	/// </summary>
	public static class Program
	{
		const float Step = 1 / 60f;

		public static void Main(string[] args)
		{
			Scenes.Register();
			Application.LoadLevel(args.Length > 0 ? args[0] : "Sniper_OPENING");
			// One frame runs before any command is read, as after "load".
			Host.Frame(Step);
			string line;
			while (!Host.quit && (line = Console.ReadLine()) != null)
			{
				try
				{
					// A command with a missing word, a bad number or an unknown key name throws.
					// Its message goes to stderr and reading goes on.
					Command(line);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e.Message);
				}
			}
			if (Host.quit)
			{
				Console.WriteLine("Quit");
			}
		}

		public static void Command(string line)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.Length == 0 ? "" : words[0])
			{
			case "":
				break;
			case "wait":
				// Runs frames of 1/60 s until less than half a step is left. "wait 0.02" runs one
				// frame, "wait 0.1" runs six, and zero or a negative runs none. It stops early on
				// quit.
				for (float left = Number(words[1]); left > Step / 2 && !Host.quit; left -= Step)
				{
					Host.Frame(Step);
				}
				break;
			case "press":
				// A press lasts exactly one frame; "hold" and "release" spread one over many
				// frames.
				Input.SetButton(words[1], true);
				Host.Frame(Step);
				Input.SetButton(words[1], false);
				break;
			case "hold":
				Input.SetButton(words[1], true);
				break;
			case "release":
				Input.SetButton(words[1], false);
				break;
			case "key":
				// This is case-sensitive and takes the KeyCode name as spelled, such as Escape.
				KeyCode key = Enum.Parse<KeyCode>(words[1]);
				Input.SetKey(key, true);
				Host.Frame(Step);
				Input.SetKey(key, false);
				break;
			case "head":
				// No frame runs here; the angles take effect once one does.
				SensorTracker.yaw = Number(words[1]);
				SensorTracker.pitch = Number(words[2]);
				SensorTracker.roll = Number(words[3]);
				break;
			case "tap":
				SensorTracker.Tap();
				break;
			case "mouse":
				Axes(new[] { "Mouse X", "Mouse Y" }, words);
				break;
			case "scroll":
				Axes(new[] { "Mouse ScrollWheel" }, words);
				break;
			case "load":
				Application.LoadLevel(words[1]);
				Host.Frame(Step);
				break;
			case "show":
				Show();
				break;
			default:
				Console.Error.WriteLine("unknown command: " + words[0]);
				break;
			}
		}

		/// <summary>
		/// Sets the axes to the numbers that follow the command for one frame.
		/// </summary>
		static void Axes(string[] axes, string[] words)
		{
			// All numbers are parsed before the frame, so a missing one throws before anything
			// moves. The axes go back to 0 afterwards, so each command is a one-frame delta.
			for (int i = 0; i < axes.Length; i++)
			{
				Input.SetAxis(axes[i], Number(words[i + 1]));
			}
			Host.Frame(Step);
			foreach (string axis in axes)
			{
				Input.SetAxis(axis, 0);
			}
		}

		static float Number(string word)
		{
			// The invariant culture parses "0.02" the same under any locale.
			return float.Parse(word, CultureInfo.InvariantCulture);
		}

		static void Show()
		{
			Console.WriteLine(Application.loadedLevelName);
			foreach (GameObject obj in Host.objects)
			{
				string line = obj.name + " " + obj.transform.position + " " + obj.transform.localEulerAngles + (obj.activeSelf ? "" : " inactive");
				TextMesh text = obj.GetComponent<TextMesh>();
				if (text != null)
				{
					line += " text \"" + text.text + "\" " + text.color;
				}
				if (obj.renderer != null)
				{
					Material material = obj.renderer.material;
					line += " material " + material.color + " " + (material.mainTexture == null ? "no texture" : material.mainTexture.name) + " queue " + material.renderQueue;
				}
				if (obj.camera != null)
				{
					line += " fov " + obj.camera.fieldOfView;
				}
				Console.WriteLine(line);
			}
		}
	}
}
