/*
 * Plays one clip from the clip array, chosen by index, on the attached AudioSource.
 */
using UnityEngine;

public class AudioPlay : MonoBehaviour {

	AudioSource audio;
	public AudioClip[] clip;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
	}

	//オーディオ再生
	public void Play(int n)
	{
		audio.clip = clip[n];
		audio.Play();
	}
}
