/*
 * Quit button that shows the QuitBA sprite while hovered and QuitBI otherwise, and calls
 * Application.Quit when clicked while hovered.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitButton : MonoBehaviour
{

    private bool isTouched;
    
    void OnMouseDown(){

        if(isTouched){
            Application.Quit();
        }



        
    }

    void OnMouseOver(){
        GetComponent<Image>().sprite = Resources.Load<Sprite>("QuitBA");
        isTouched = true;

    }

    void OnMouseExit(){
        

        GetComponent<Image>().sprite = Resources.Load<Sprite>("QuitBI");
        isTouched = false;

    }
}
