/*
 * Logo that shows the LogoL sprite while hovered and Logo otherwise; a click has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoSwitchColor : MonoBehaviour
{

    public bool isTouched;

    void Start()
    {

    }



    void Update()
    {

    }







    void OnMouseDown()
    {


        if (isTouched)
        {
        }
    }

    void OnMouseOver()
    {

        GetComponent<Image>().sprite = Resources.Load<Sprite>("LogoL");

        isTouched = true;

    }

    void OnMouseExit()
    {


        GetComponent<Image>().sprite = Resources.Load<Sprite>("Logo");


        isTouched = false;

    }
}
