/*
 * Help button that shows the HelpBA sprite while hovered and HelpBI otherwise; a click sets HelpBA
 * again and does nothing else.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HelpButton : MonoBehaviour
{

    private bool isTouched;

    void OnMouseDown()
    {

        if (isTouched)
        {

            GetComponent<Image>().sprite = Resources.Load<Sprite>("HelpBA");


        }
    }

    void OnMouseOver()
    {

        GetComponent<Image>().sprite = Resources.Load<Sprite>("HelpBA");
        isTouched = true;

    }

    void OnMouseExit()
    {


        GetComponent<Image>().sprite = Resources.Load<Sprite>("HelpBI");
        isTouched = false;


    }

}
