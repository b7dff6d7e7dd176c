/*
 * Close button that hides the object THIS on click, and shows the sprite named by THOOT on hover
 * and the one named by THOT on exit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RETURNBUTTON : MonoBehaviour
{

    public bool isTouched;


    public GameObject THIS;
	public string THOOT;
	public string THOT;
    /// <summary>
    /// Unlike most of the other buttons, the click does not check isTouched.
    /// </summary>
    public void OnMouseDown()
    {
        
        THIS.SetActive(false);

    }

    void OnMouseOver()
    {
        
        GetComponent<Image>().sprite = Resources.Load<Sprite>(THOOT);
        isTouched = true;

    }

    void OnMouseExit()
    {


        GetComponent<Image>().sprite = Resources.Load<Sprite>(THOT);
        isTouched = false;

    }

}
