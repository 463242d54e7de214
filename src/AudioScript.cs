using UnityEngine;

/// <summary>
/// Sits on "AudioHolder" beside its AudioSource: the background music and the sound effects.
/// PlayerPrefs "Sound" == "ON" is the music setting; "SongNum" is the chosen song.
/// </summary>
public class AudioScript : MonoBehaviour
{
	public AudioClip[] pesme;
	public AudioClip[] efekti;

	/// <summary>
	/// Plays or stops the music. With no song set yet, the remembered one is taken.
	/// </summary>
	public void PlayBackGroundMusic(bool ukljuceno)
	{
		AudioSource izvor = GetComponent<AudioSource>();

		if (ukljuceno)
		{
			if (izvor.clip == null)
			{
				izvor.clip = pesme[PlayerPrefs.GetInt("SongNum", 0)];
			}
			izvor.Play();
		}
		else
		{
			izvor.Stop();
		}
	}

	/// <summary>
	/// Switches the music to song i, and plays it when the music is on.
	/// </summary>
	public void SetNewSong(int i)
	{
		AudioSource izvor = GetComponent<AudioSource>();
		izvor.clip = pesme[i];

		if (PlayerPrefs.GetString("Sound", "OFF") == "ON")
		{
			izvor.Play();
		}
	}

	/// <summary>
	/// Plays effect i once when effects are on.
	/// </summary>
	public void PlaySoundEfect(bool ukljuceno, int i)
	{
		if (ukljuceno)
		{
			GetComponent<AudioSource>().PlayOneShot(efekti[i]);
		}
	}
}
