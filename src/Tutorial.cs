/*
 * Counts the tutorial's steps and shows the forward hint on request; Obj points at the instance
 * once Awake has run.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public static Tutorial Obj = null;
	public int Count;
	public Controlsdrag _Controlsdragobj;
	public GameObject Forwardobj;

	void Awake()
	{
		Obj = this;
	}
	public void ShowForward()
	{
		Forwardobj.SetActive(true);
	}
}
