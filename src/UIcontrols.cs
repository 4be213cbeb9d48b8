/*
 * Gives other scripts, through Obj after Awake, the driving panel's colliders, camera, control
 * sets and texts, plus small switches. The three control sets go off or on together, and the map
 * can be hidden. The lever is released by clearing the shared Controlsdrag statics.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIcontrols : MonoBehaviour
{
	public static UIcontrols Obj = null;
	// Set by the engine menu; 1-based.
	public static int Engineselected = 1;
	public Collider Accelcollider;
	public Collider Turncollider;
	public Collider Gearbutton;
	public Camera Maincameracomponent;
	public GameObject Verticalset;
	public GameObject Horizontalset;
	public GameObject Gearobj;
	public GameObject Mapobj;
	public Text Attachenginetextobj;
	public Text _passengerstext;
	public bool IsPassengersGettingIntoTrain;
	public bool Isforward;

	void Awake()
	{
		Obj = this;
	}
	public void DisableControls()
	{
		Verticalset.SetActive(false);
		Horizontalset.SetActive(false);
		Gearobj.SetActive(false);
	}
	public void Enablecontrols()
	{
		Verticalset.SetActive(true);
		Horizontalset.SetActive(true);
		Gearobj.SetActive(true);
	}
	public void ResetAccelaration()
	{
		Controlsdrag.Ishold1 = false;
		Controlsdrag.Dragvalue = 0;
	}
	public void MakeForward()
	{
		Isforward = true;
	}
	public void Hidemap()
	{
		Mapobj.SetActive(false);
	}
}
