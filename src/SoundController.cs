/*
 * Plays or stops the AudioSource on the scene object with the given name, reached through the
 * static Inst property.
 */
using UnityEngine;

/// <summary>
/// Sound controller.
/// </summary>
public class SoundController : MonoBehaviour
{
	static SoundController inst;
	SoundController()
	{
	}
	public static SoundController Inst
	{
		get{
			if(inst == null)
			{
				inst = new SoundController();
			}
			return inst;
		}
	}

	public void SoundPlaying (string SName)
	{
		// Plays only when silent, so calling this every frame keeps a sound running without
		// restarting it.
		if(!GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find(SName).GetComponent<AudioSource>().Play ();
		}
	}
	
	public void SoundStop (string SName)
	{
		if(GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find(SName).GetComponent<AudioSource>().Stop();
		}
	}
}
