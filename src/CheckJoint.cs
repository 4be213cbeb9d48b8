/*
 * Couples the engine to this carriage when a collider tagged AttachEngine enters the trigger, then
 * runs the passenger boarding sequence. Attachenginenow links both hinge joints to the engine
 * bodies and sets braking, drag, door and sound state. Setcharacters then walks level-1
 * characters, moves tutorial steps on and disables controls. Two delayed Invokes finish the job:
 * after 2 seconds controls return and the door closes, and after 5 seconds mass and drag are reset
 * on the engine parent's children.
 */
using UnityEngine;
public class CheckJoint : MonoBehaviour
{
    public Engine _Engineref;
    public HingeJoint[] Jointobjs;
 
    void OnTriggerEnter(Collider col)
    {
        if(col.tag== "AttachEngine")
        {
            Debug.Log("Exists...");
            Attachenginenow();
            Setcharacters();
            // Deactivating the trigger object stops the same collider from coupling a second time.
            col.gameObject.SetActive(false);
        }
    }
    public void Attachenginenow()
    {
        Debug.Log("Exists in thiss......");
        // Jointobjs needs at least two joints and _Enginebodies at least two bodies; index 0 and
        // index 1 are paired.
        Jointobjs[0].connectedBody = _Engineref._Enginebodies[0];
        Jointobjs[1].connectedBody = _Engineref._Enginebodies[1];
        // The carriage is driven by physics only once it is jointed to the engine.
        GetComponent<Rigidbody>().isKinematic = false;
        _Engineref.isEngineattached = true;
        if(_Engineref.Dooranimator)
        {
            _Engineref.Dooranimator.SetTrigger("Dooropen");
        }
        _Engineref.IncreaseDragValues();
        _Engineref.BreakSound();
        _Engineref._Breaksoundsource.volume = 0.95f;
        _Engineref._Enginsoundsource.Stop();
        _Engineref.Isbrake = true;
        _Engineref.PlayIdlesound();
    }
    public void Setcharacters()
    {
        if (CharactersHandler.Obj)
        {
            // Level 1 makes only characters with Level 1 walk.
            CharactersHandler.CheckCharacterLevel = 1;
            CharactersHandler.Obj.MoveCharactersIntoBhogie();
        }
        // Fires after the 2-second Enablecontrolsnow and restores mass 10 and zero drag.
        Invoke("ResetDragvalues", 5f);
 
        if(Tutorial.Obj)
        {
            // Only tutorial step 3 advances to 4, so a repeated coupling leaves the tutorial
            // unchanged.
            if (Tutorial.Obj.Count == 3 )
            { 
                Tutorial.Obj._Controlsdragobj.Button.transform.position = Tutorial.Obj._Controlsdragobj.Initialpos;
                Controlsdrag.Ishold1 = false;
                Controlsdrag.Dragvalue = 0;
                Tutorial.Obj.Invoke("ShowForward", 5f);
                Tutorial.Obj.Count = 4;
            }
        }
 
        if(TutorialControls3d.Obj)
        {
           if(TutorialControls3d.Obj.Count ==0)
            {
                TutorialControls3d.Obj.Count = 1;
                TutorialControls3d.Obj.Invoke("ShowCameraNow", 5f);
                if(UIcontrols.Obj)
                {
                    UIcontrols.Obj.Accelcollider.enabled = false;
                    UIcontrols.Obj.Turncollider.enabled = false;
                    UIcontrols.Obj.Gearbutton.enabled = false;
                }
            }
        }
        if (UIcontrols.Obj)
        {
            UIcontrols.Obj.ResetAccelaration();
            UIcontrols.Obj.DisableControls();
            UIcontrols.Obj.Attachenginetextobj.gameObject.SetActive(false);
            UIcontrols.Obj.MakeForward();
            // In camera view 2 the main camera is switched off and the engine interior is shown
            // instead.
            if (Camfollow.Obj.Camview == 2)
            {
                UIcontrols.Obj.Maincameracomponent.enabled = false;
                _Engineref.InteriorObject.SetActive(true);
            }
            UIcontrols.Obj.IsPassengersGettingIntoTrain = true;
            Invoke("Enablecontrolsnow", 2f);
        }
    }
    void Enablecontrolsnow()
    {
        if (UIcontrols.Obj)
        {
            UIcontrols.Obj.Enablecontrols();
 
            if (Camfollow.Obj.Camview == 2)
            {
                UIcontrols.Obj.Maincameracomponent.enabled = false;
                _Engineref.InteriorObject.SetActive(true);
                UIcontrols.Obj.Verticalset.SetActive(false);
                UIcontrols.Obj.Horizontalset.SetActive(false);
                UIcontrols.Obj.Gearobj.SetActive(false);
 
            }
            if(_Engineref.Dooranimator)
            {
                _Engineref.Dooranimator.SetTrigger("Doorclose");
            }
            _Engineref.ResetDragValues();
            UIcontrols.Obj.IsPassengersGettingIntoTrain = false;
            UIcontrols.Obj._passengerstext.gameObject.SetActive(false);
            UIcontrols.Obj.Hidemap();
            _Engineref.Checksavepoint();
        }
    }
    void ResetDragvalues()
    {
        foreach (Transform t in _Engineref.Parentobj.transform)
        {
            if (t.GetComponent<Rigidbody>())
            {
                // Applies to each direct child that has a Rigidbody, not to deeper descendants.
                t.GetComponent<Rigidbody>().mass = 10;
                t.GetComponent<Rigidbody>().drag = 0;
            }
        }
    }
}
