/*
 * Shows a junction's chosen direction and switches which track collider is active. Start resets
 * the colliders, then turns on only the indicator object that matches _Directionref. CheckTurnNow
 * turns off the blocking collider and turns on the left or right one. ResetJunctionNow restores
 * the blocking state, and SetJuntctionNow forces the right branch.
 */
using UnityEngine;
 
public class CheckJunction : MonoBehaviour
{
    public enum Direction{ Left, Right, Default};
    public Collider Disablecollider;
    public Collider rightCollider;
    public Collider leftCollider;
    [HideInInspector]
    public bool IsTutorial;
    public Direction _Directionref;
    [SerializeField]
    private GameObject left;
    [SerializeField]
    private GameObject right;
    [SerializeField]
    private GameObject _default;
    // Use this for initialization
    void Start()
    {
        // The reset runs first, leaving the blocking collider on and both branch colliders off
        // before an indicator is chosen.
        ResetJunctionNow();
        left.SetActive(false);
        right.SetActive(false);
        _default.SetActive(false);
        if (_Directionref == Direction.Left)
        {
            left.SetActive(true);
        }
        else if(_Directionref==Direction.Right)
        {
            right.SetActive(true);
        }
        else
        {
            _default.SetActive(true);
        }
    }
    public void CheckTurnNow(Direction dir)
    {
        Debug.Log("CheckTurnNow???");
        Disablecollider.enabled = false;
        // Default turns on neither branch collider, but the blocking collider is still turned off.
        if ( dir ==Direction.Left)
        {
            leftCollider.enabled = true;
        }
        if(dir==Direction.Right)
        {
            rightCollider.enabled = true;
        }
    }
    public void ResetJunctionNow()
    {
        if (Disablecollider)
        {
            Disablecollider.enabled = true;
        }
        if (rightCollider)
        {
            rightCollider.enabled = false;
        }
        if (leftCollider)
        {
            leftCollider.enabled = false;
        }
        if(GetComponent<Renderer>())
        {
            GetComponent<Renderer>().enabled = false;
        }
        // A Default junction also turns off its blocking collider and its own collider, so neither
        // stays enabled after a reset.
        if (_Directionref == Direction.Default)
        {
            if (Disablecollider)
            {
                Disablecollider.enabled = false;
            }
            if (GetComponent<Collider>())
            {
                GetComponent<Collider>().enabled = false;
            }
        }
    }
    public void SetJuntctionNow()
    {
        Disablecollider.enabled = false;
        rightCollider.enabled = true;
 
    }
}
