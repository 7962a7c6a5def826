/*
 * Plays the attached sound once and removes its object after destroyTime seconds, which is 1 by
 * default.
 */
using System;

[Serializable]
public class ParicleDestroyScript : UnityEngine.MonoBehaviour
{
	public float destroyTime;

	public ParicleDestroyScript()
	{
		destroyTime = 1f;
	}

	public virtual void Start()
	{
		audio.Play();
		UnityEngine.Object.Destroy(gameObject, destroyTime);
	}
}
