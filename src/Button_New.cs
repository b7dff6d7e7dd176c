/*
 * Handles clicks on a map node. While the pointer is over the node, a click opens the encounter
 * panel and copies the node's encounter data into the panel's OneHeroEncounter. It then fills in
 * the panel's text and picture and hides the first ten children of the map. The scene objects it
 * uses are looked up by name in Awake, so they must exist and be active at that point.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Button_New : MonoBehaviour
{
    public bool isTouched ;
    public GameObject Map;
    public GameObject Encounter;
    public GameObject EncImage; 
    public GameObject EncInfo; 
    public GameObject gameManager;



    void Awake()
    {


        Map = GameObject.Find("Map");
        Encounter = GameObject.Find("Encounter");
        EncImage = GameObject.Find("EncImage");
        EncInfo = GameObject.Find("EncInfo");
        gameManager = GameObject.Find("GameManager");
        isTouched = false;
    }



    void Init()
    {


        Map = GameObject.Find("Map");
        Encounter = GameObject.Find("Encounter");
        EncInfo = GameObject.Find("EncInfo");
        isTouched = false;
    }

    
    void Update()
    {

    }


    void OnMouseDown()
    {
        

        // isTouched is set by OnMouseOver and cleared by OnMouseExit, so a click only counts while
        // the pointer is on the node.
        if (isTouched){
            
            Encounter.SetActive(true);
            GetComponent<OneHeroEncounter>().LoadOneHeroEncounter(GetComponent<OneHeroEncounter>());
            Encounter.GetComponent<OneHeroEncounter>().LoadOneHeroEncounter(GetComponent<OneHeroEncounter>());
            EncInfo.GetComponentInChildren<Text>().text = Encounter.GetComponent<OneHeroEncounter>().getEncText();
            EncImage.GetComponent<Image>().sprite = Resources.Load<Sprite>(GetComponent<OneHeroEncounter>().getEncImage());

            for(int i = 0; i<10; i++){

                Map.transform.GetChild(i).gameObject.SetActive(false);
            }


        }
    }

    void OnMouseOver()
    {

        

            isTouched = true;

    }

    void OnMouseExit(){


        isTouched = false;

    }





}
