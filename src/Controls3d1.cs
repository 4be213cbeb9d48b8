using UnityEngine;

public class Controls3d1 : MonoBehaviour
{

	public GameObject Obj;
	private float rot = 0f;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	/// <summary>
	/// Runs only when this object has a collider and is clicked.
	/// </summary>
	void OnMouseDown () {
	
	}
}
