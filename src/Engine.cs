/*
 * Carries the locomotive's bodies, doors, sounds and coupling state for other scripts to drive.
 * Braking sets every body's drag to Brakedrag, and releasing sets it back to zero. The sound
 * methods play the brake source or switch the engine source to the idle clip and play it.
 * Checksavepoint stores the current position only while the engine is attached.
 */
using UnityEngine;

public class Engine : MonoBehaviour
{
	public Rigidbody[] _Enginebodies;
	public GameObject Parentobj;
	public GameObject InteriorObject;
	public Animator Dooranimator;
	public AudioSource _Breaksoundsource;
	public AudioSource _Enginsoundsource;
	public AudioClip Idleclip;
	public bool isEngineattached;
	public bool Isbrake;
	public float Brakedrag = 50f;
	public Vector3 Savepoint;

	public void IncreaseDragValues()
	{
		for (int i = 0; i < _Enginebodies.Length; i++)
		{
			_Enginebodies[i].drag = Brakedrag;
		}
	}
	public void ResetDragValues()
	{
		for (int i = 0; i < _Enginebodies.Length; i++)
		{
			_Enginebodies[i].drag = 0;
		}
	}
	public void BreakSound()
	{
		_Breaksoundsource.Play();
	}
	public void PlayIdlesound()
	{
		_Enginsoundsource.clip = Idleclip;
		_Enginsoundsource.Play();
	}
	public void Checksavepoint()
	{
		if (isEngineattached)
		{
			Savepoint = transform.position;
		}
	}
}
