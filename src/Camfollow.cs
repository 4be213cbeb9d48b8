/*
 * Holds the chosen camera view and publishes it through the static Obj once Awake runs; Obj is
 * null before that.
 */
using UnityEngine;

public class Camfollow : MonoBehaviour
{
	public static Camfollow Obj = null;
	public int Camview;

	void Awake()
	{
		Obj = this;
	}
}
