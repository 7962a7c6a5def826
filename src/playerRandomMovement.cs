/*
 * Moves the object to a random x/y spot every second, starting after one second, and keeps its z.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class playerRandomMovement : MonoBehaviour
{
	public virtual void Start()
	{
		this.InvokeRepeating("RandomPosition", 1f, 1f);
	}

	public virtual void RandomPosition()
	{
		// y falls between -3.3 and 0.1.
		this.transform.position = new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(0.1f, -3.3f), this.transform.position.z);
	}

	public virtual void Main()
	{
	}
}
