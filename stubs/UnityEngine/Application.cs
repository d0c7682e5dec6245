// Stand-in for Unity's engine, written from what the scripts in src/ call: scenes, sounds, links and texts.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.next = Engine.scenes.FindIndex(s => s.name == name);
		}

		public static void LoadLevel(int index)
		{
			Engine.next = index;
		}

		public static void Quit()
		{
			Engine.log.Add("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			Engine.log.Add("url: " + url);
		}
	}

	/// <summary>Plays nothing: a played sound is logged by its object's name.</summary>
	public class AudioSource : Component
	{
		public void Play()
		{
			Engine.log.Add("sound: " + gameObject.name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
