/*
 * Play button that shows PlayBA while hovered and PlayBI otherwise. A click while hovered
 * activates firstPanel to begin the story.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class StartGame : MonoBehaviour
{

    private bool isTouched;

    public GameObject firstPanel;


    void OnMouseDown()
    {

        if (isTouched)
        {


            // The click sets the hover sprite again before opening the panel.
            GetComponent<Image>().sprite = Resources.Load<Sprite>("PlayBA");

            StartStory();

        }
    }

    void OnMouseOver()
    {
        
        GetComponent<Image>().sprite = Resources.Load<Sprite>("PlayBA");
        isTouched = true;

    }

    void OnMouseExit()
    {


        GetComponent<Image>().sprite = Resources.Load<Sprite>("PlayBI");
        isTouched = false;

    }

    public void StartStory(){

        firstPanel.SetActive(true);

        
    }

    
}
