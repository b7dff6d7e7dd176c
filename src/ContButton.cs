/*
 * Continue button. A click while the pointer is on it calls GameManager.EndEncounter, which
 * scrolls the map and then either resets the cards or opens the final sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContButton : MonoBehaviour
{

    public bool isTouched;
    public GameObject gameManager;
    void Awake()
    {

    }

 

    void Init()
    {

    }


    void Update()
    {

    }


    void OnMouseDown()
    {

        if (isTouched)
        {
            gameManager.transform.GetComponent<GameManager>().EndEncounter();
            
            
        }
    }

    void OnMouseOver()
    {

        

        isTouched = true;

    }

    void OnMouseExit()
    {


        isTouched = false;

    }





}
