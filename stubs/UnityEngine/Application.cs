// Stand-in for the Unity engine (which can't be had here): scene loads at the end of the frame,
// built by the host's scene builders; the game is built for an Android headset.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			LoadLevelAsync(name);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			if (!Host.scenes.ContainsKey(levelName))
			{
				throw new ArgumentException("Level '" + levelName + "' couldn't be loaded: no scene of that name was added to the build");
			}
			Host.nextLevel = levelName;
			Host.nextLoad = new AsyncOperation();
			return Host.nextLoad;
		}

		public static void Quit()
		{
			Host.quit = true;
		}
	}
}
