/*
 * Switches Enableobj on and off together with this component.
 */
using UnityEngine;

public class Enablenow : MonoBehaviour
{

	public GameObject Enableobj;
	void OnEnable(){
		Enableobj.SetActive(true);
	}

	void OnDisable(){
		Enableobj.SetActive(false);
	}
}
