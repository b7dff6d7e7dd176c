/*
 * Hover button that shows the sprite named by THIS on enter and the one named by THAT on exit, and
 * activates activateThis when clicked while hovered.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CreditsButton : MonoBehaviour
{

    private bool isTouched;

    public GameObject activateThis;
    public string THIS;
    public string THAT;

    void OnMouseDown()
    {

        if (isTouched)
        {
            activateThis.SetActive(true);
        }
    }

    void OnMouseOver()
    {
        
        GetComponent<Image>().sprite = Resources.Load<Sprite>(THIS);
        isTouched = true;

    }

    void OnMouseExit()
    {


        GetComponent<Image>().sprite = Resources.Load<Sprite>(THAT);
        isTouched = false;

    }

}
