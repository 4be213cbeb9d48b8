/*
 * Counts the controls tutorial's steps and shows the camera hint on request; other scripts reach
 * it through Obj after Awake.
 */
using UnityEngine;

public class TutorialControls3d : MonoBehaviour
{
	public static TutorialControls3d Obj = null;
	public int Count;
	public GameObject Cameraobj;

	void Awake()
	{
		Obj = this;
	}
	public void ShowCameraNow()
	{
		Cameraobj.SetActive(true);
	}
}
