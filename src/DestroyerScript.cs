using System;
using UnityEngine;

// Marks the water under a fish; the fish tells it by the object's name.
[Serializable]
public class DestroyerScript : MonoBehaviour
{
}
