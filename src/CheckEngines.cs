/*
 * Shows only the one assigned object picked by UIcontrols.Engineselected, first on wake and again
 * on each Space press, so later changes to the selection take effect.
 */
using UnityEngine;

public class CheckEngines : MonoBehaviour {

    public GameObject[] _Allobjects;

    void Awake()
    {
        for (int i = 0; i < _Allobjects.Length; i++)
        {
            _Allobjects[i].SetActive(false);
        }
        // Engineselected counts from one, so a value of 1 shows element 0.
        _Allobjects[UIcontrols.Engineselected - 1].SetActive(true);

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            for (int i = 0; i < _Allobjects.Length; i++)
            {
                _Allobjects[i].SetActive(false);
            }
            _Allobjects[UIcontrols.Engineselected - 1].SetActive(true);
        }

    }
}
