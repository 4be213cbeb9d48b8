/*
 * Deactivates its object Timetodisable seconds after each enable, restarting the countdown.
 */
using UnityEngine;

public class Disableit : MonoBehaviour
{
	
	public int Timetodisable = 2;

	void OnEnable(){

		CancelInvoke("Disableitnow");
		Invoke("Disableitnow",Timetodisable);

	}

	void Disableitnow(){

		gameObject.SetActive(false);

	}
}
