/*
 * Steps through an end-of-game sequence of child panels. Start shows child 0, and each click while
 * hovered hides the current panel and shows the next one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;




public class FinalEncounter : MonoBehaviour
{
    public bool isTouched;

    /// <summary>
    /// Index of the panel that the next click hides. CardManager sets it to 5 to jump to the
    /// ending. From 5, a click turns child 6 into the EndButton sprite, hides child 5 and shows
    /// child 6; the click after that loads scene 0.
    /// </summary>
    public int childIndex = 1;

    public bool gameEnd = false;

    public void NextText()
    {
    
        if(childIndex == 5){

            transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("EndButton");

        }

        if(childIndex == 6){

            SceneManager.LoadScene(0);

        }
        transform.GetChild(childIndex).gameObject.SetActive(false);

        childIndex++;
        transform.GetChild(childIndex).gameObject.SetActive(true);
        
    }

    // Start is called before the first frame update
   public void Start()
   {

        gameEnd = false;

        transform.GetChild(0).gameObject.SetActive(true);

   }


   void OnMouseDown()
   {

       if (isTouched && gameEnd == false)
       {


            NextText();


               
              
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
