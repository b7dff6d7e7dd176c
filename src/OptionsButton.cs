/*
 * Options button that shows OptionsBA while hovered and OptionsBI otherwise; a click sets
 * OptionsBA again and does nothing else.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OptionsButton : MonoBehaviour
{

    private bool isTouched;

    void OnMouseDown()
    {

        if (isTouched)
        {


            GetComponent<Image>().sprite = Resources.Load<Sprite>("OptionsBA");


        }
    }

    void OnMouseOver()
    {

        GetComponent<Image>().sprite = Resources.Load<Sprite>("OptionsBA");
        isTouched = true;

    }

    void OnMouseExit()
    {


        GetComponent<Image>().sprite = Resources.Load<Sprite>("OptionsBI");
        isTouched = false;

    }

}
