using UnityEngine;

public class Charactermove : MonoBehaviour
{
	public int Level;
	public Transform Target;
	public float Speed = 2f;
	bool Iswalking;

	public void Walknow()
	{
		Iswalking = true;
	}

	void Update()
	{
		if (Iswalking)
		{
			transform.position = Vector3.MoveTowards(transform.position, Target.position, Speed * Time.deltaTime);
			// At the door the passenger is inside the bhogie and no longer shown.
			if (transform.position == Target.position)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
