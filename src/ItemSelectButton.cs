/*
 * Item choice button named after its item. A click while hovered adds the object's name to
 * GameManager's list and shows the sprite "Item" plus that name in the next free slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemSelectButton : MonoBehaviour
{
    public bool isTouched;
    public GameObject gameManager; 
    public GameObject ItemsSide;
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

        // Follows the same rules as GameManager.ChooseItem: no pick once every slot is filled or
        // when the name is already listed, and index both counts the picks and selects the slot.
        if (isTouched && gameManager.transform.GetComponent<GameManager>().index < ItemsSide.transform.childCount && !gameManager.transform.GetComponent<GameManager>().itemsList.Contains(transform.name))
        { 
            gameManager.transform.GetComponent<GameManager>().itemsList.Add(transform.name);
            ItemsSide.transform.GetChild(gameManager.transform.GetComponent<GameManager>().index).GetComponent<Image>().sprite = Resources.Load<Sprite>("Item"+transform.name);
            gameManager.transform.GetComponent<GameManager>().index++;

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
