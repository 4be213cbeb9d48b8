/*
 * Public methods switch the assigned collider and train objects on or off; enabling the collider
 * also shows the train, while each is hidden by its own call.
 */
using UnityEngine;

public class CheckStation : MonoBehaviour
{

    public GameObject Colliderobj;
    public GameObject TrainObj;
    public GameObject Finderobj;
    void Start()
    {

    }

    public void DisableColliderobj()
    {
        Colliderobj.SetActive(false);

    }
    public void EnableColliderobj()
    {

        Colliderobj.SetActive(true);
        TrainObj.SetActive(true);
    }
    public void DisableTrainobj()
    {
        TrainObj.SetActive(false);

    }

}
