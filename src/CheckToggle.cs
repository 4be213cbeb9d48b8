/*
 * Two public methods show or hide the single assigned toggle object.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckToggle : MonoBehaviour
{

    public GameObject Toggleobj;
    public Text Statename;

    public void SetToggleobj()
    {
        Toggleobj.SetActive(true);

    }
    public void DisableToggleobj()
    {
        Toggleobj.SetActive(false);

    }

}
