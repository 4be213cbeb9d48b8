/*
 * Collects the Charactermove components on this object's direct children at Start and, through a
 * static reference, makes those whose Level matches a shared static value walk.
 */
using UnityEngine;
using System.Collections.Generic;
public class CharactersHandler : MonoBehaviour
{
 
    public static CharactersHandler Obj=null;
    public List<Charactermove> _Allchars;
    public static int CheckCharacterLevel=0;
	// Use this for initialization
	void Start ()
	{
	    Obj = this;
        // Clearing drops any entries set in the Inspector, so only children found here are
        // counted.
        _Allchars.Clear();
        foreach (Transform _t in this.transform)
        {
            if (_t.GetComponent<Charactermove>())
            {
            _Allchars.Add(_t.GetComponent<Charactermove>());
            }
        }
	}
 
    public void MoveCharactersIntoBhogie()
    {


        for (int i = 0; i < _Allchars.Count; i++)
        {
            // Callers must set CheckCharacterLevel first.
            if(_Allchars[i].Level==CheckCharacterLevel)
            {  
                _Allchars[i].Walknow();
            }
        }
    }
}
