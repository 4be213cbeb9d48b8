/*
 * Activates Allobjs in order: first after Starttimedelay, then every Timedelay seconds.
 */
using UnityEngine;

public class Enableobjects : MonoBehaviour {

	public GameObject[] Allobjs;
	public int count = 0;
	public float Timedelay = 0.15f;
	public float Starttimedelay = 0.5f;

	void OnEnable(){

		Invoke("Enableobjectnow",Starttimedelay);

	}
	void Enableobjectnow(){

		// count is never reset here; re-enabling resumes where it stopped.
		if (count < Allobjs.Length) {
		
			Allobjs [count].SetActive (true);
			count++;
			Invoke("Enableobjectnow",Timedelay);
		
		
		}
	
	
	}
}
