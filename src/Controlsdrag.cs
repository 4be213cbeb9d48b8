/*
 * Keeps the lever state in statics shared by all instances and records the button's resting
 * position at Start.
 */
using UnityEngine;

public class Controlsdrag : MonoBehaviour
{
	public static bool Ishold1;
	public static float Dragvalue;
	public GameObject Button;
	public Vector3 Initialpos;

	void Start()
	{
		Initialpos = Button.transform.position;
	}
}
