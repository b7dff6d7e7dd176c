/*
 * Continue button that shows the ContinueBI sprite while hovered and ContinueBA otherwise, and
 * loads scene 1 when clicked while hovered.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LastButton : MonoBehaviour
{

    private bool isTouched;

    void OnMouseDown()
    {

        if (isTouched)
        {
            StartGame();

        }
    }

    void OnMouseOver()
    {
        
        GetComponent<Image>().sprite = Resources.Load<Sprite>("ContinueBI");
        isTouched = true;

    }

    void OnMouseExit()
    {


        GetComponent<Image>().sprite = Resources.Load<Sprite>("ContinueBA");
        isTouched = false;

    }

    public void StartGame()
    {
        SceneManager.LoadScene(1);
    }

}
