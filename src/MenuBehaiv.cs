/*
 * Public actions that show or hide the about and description panels, or quit through
 * Application.Quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MenuBehaiv : MonoBehaviour
{

    public GameObject about;
    public GameObject quit;
    public GameObject description;
    public void OpenAbout()
    {

        
        about.SetActive(true);

    }

    public void OpenDescription()
    {

        
        description.SetActive(true);

    }

    public void CloseAbout()
    {


        about.SetActive(false);

    }

    public void CloseDescription()
    {


        description.SetActive(false);

    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
