// Stand-in for the audio toolkit's AudioController. No sound is made: it keeps the names of the sounds
// asked for since the last StopAll, in order, so a run can see what plays.
using System.Collections.Generic;

public static class AudioController
{
	public static readonly List<string> playing = new List<string>();

	public static void Play(string audioID)
	{
		playing.Add(audioID);
	}

	public static void StopAll()
	{
		playing.Clear();
	}
}
