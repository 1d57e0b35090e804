// Stand-in for the Unity engine (sound): AudioSource and AudioListener keep state only, nothing is heard.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}
}
