using System;
using UnityEngine;

// Used in all scene where fish is in the scene
[Serializable]
public class Sounds : MonoBehaviour
{
	public AudioSource touch;
	public AudioSource jump;
	public AudioSource dead;
public AudioSource spawn;
	
	
	
	public virtual void PlayTouchSound()
	{
	touch.Play();
}

	 public virtual void PlayJumpSound()
	{
	jump.Play();
}

	 public virtual void PlayDeadSound()
	{
	dead.Play();
}

	 public virtual void PlaySpawnSound()
	{
	spawn.Play();
}

	 public virtual void Main()
	{
	}
}
