/*
 * Click handler that activates nexyPanel; the click does not check isTouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class cont_02 : MonoBehaviour
{

    public bool isTouched;
    public GameObject nexyPanel;
    public void OnMouseDown()
    {
        
        nexyPanel.SetActive(true);

    }

    void OnMouseOver()
    {

        

            isTouched = true;

    }

    void OnMouseExit(){


        isTouched = false;

    }
    
}
