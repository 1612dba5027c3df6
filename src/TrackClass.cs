/*
 * Serializable settings for one audio track: id, source, volume and looping.
 */
using UnityEngine;

[System.Serializable]
	public class TrackClass{
		public int id;
		public AudioSource audioSource;
		public float trackVolume;
		public bool loop;
	}
