/*
 * Coordinates a run. It collects up to five chosen items, then starts the map and gives the items
 * to the heroes. It loads the encounter deck from a CSV resource and reacts in Update to flags set
 * by cards and buttons. A card click sets cardSelected, which Update turns into a lock on all five
 * cards. EndEncounter sets encounterIsFinnished, which Update turns into a new map layer unless
 * lastEnc is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;


public class GameManager : MonoBehaviour
{

    //player
    public GameObject h1;
    public GameObject h2;
    public GameObject h3;
    public GameObject h4;
    public GameObject h5;
    
    public bool cardSelected;
    public bool begun;
    public bool encounterIsFinnished;
    [SerializeField] public RandomList<Item> ItemStash;
    [SerializeField] public RandomList<OneHeroEncounter> EncounterStash;
    public CardManager currCard;

    public EncounterNodeAdapter currNode;

    public bool lastEnc;

    private List<OneHeroEncounter> prevEncounters;
    public int index;
    public GameObject nodePrefab;
    public GameObject Map;
    public GameObject Encounter;
    public GameObject ContinueButton;
    public GameObject ItemsSide;
    public GameObject ItemsList;
    public GameObject finalEnc;
    public List<string> itemsList;
    private static GameManager _instance;

    /// <summary>
    /// Finds the scene's GameManager on first access and caches it.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<GameManager>();
            }
            return _instance;
        }
    }

    void Start()
    {
        Map = GameObject.Find("Map");
        
        itemsList = new List<string>();
        begun = false;
        lastEnc = false;
        // init fills this stash. MapGenerator's Start must therefore call init after this Start
        // has run, or the loaded encounters are replaced by an empty stash.
        EncounterStash = new RandomList<OneHeroEncounter>();
        
    }



    public void init(){

        loadEncounters();

        prevEncounters = new List<OneHeroEncounter>();

    }
    void Update()
    {
        // Runs on the frame after a card click. It locks every card, marks the clicked card as
        // chosen so it stays raised, and clears the flag so this block runs once per click.
        if (cardSelected)
        {
            h1.GetComponent<CardManager>().cardSelected = true;
            h2.GetComponent<CardManager>().cardSelected = true;
            h3.GetComponent<CardManager>().cardSelected = true;
            h4.GetComponent<CardManager>().cardSelected = true;
            h5.GetComponent<CardManager>().cardSelected = true;

            currCard.isSelected = true;
            currCard.cardSelected = false;
            cardSelected = false;

        }




        if (encounterIsFinnished == true && lastEnc == false)
        {

            Map.SetActive(true);
            Map.GetComponent<MapGenerator>().generateLayer(Map.GetComponent<MapGenerator>().encounterLevel);
            encounterIsFinnished = false;
            Encounter.SetActive(false);
        }
        





        // Five chosen items start the run once. Item i goes to the hero at child i+1 of the
        // Encounter object, so children 1 to 5 must hold an AHero.
        if (index == 5 && !begun)
        {
            Map.GetComponent<MapGenerator>().Begin();
            ItemsList.SetActive(false);

            for(int i = 0; i < itemsList.Count; i++){

                Encounter.transform.GetChild(i + 1).gameObject.GetComponent<AHero>().item = itemsList[i];

            }

            begun = true;
        }


    }

    /// <summary>
    /// Each line of EncounterSheet is one encounter with twelve comma-separated fields in
    /// constructor order: name, text, required item, minimum strength, cunning and morale, penalty
    /// amount, penalty stat, fail text, pass text, encounter image and node image. A comma cannot
    /// appear inside a field, and a short line or a non-integer number throws.
    /// </summary>
    private void loadEncounters(){
        

        StringReader reader = new StringReader(Resources.Load<TextAsset>("EncounterSheet").text);
        bool endOfFile = false;

        while(!endOfFile){

            string data = reader.ReadLine();

            if(data == null){
                endOfFile = true;
                break;
            }

            string[] stats = data.Split(new char[] {','});

            EncounterStash.AddNewItem(new OneHeroEncounter(stats[0], stats[1], stats[2], int.Parse(stats[3]), int.Parse(stats[4]), int.Parse(stats[5]), int.Parse(stats[6]), stats[7], stats[8], stats[9], stats[10], stats[11]));

            
        }

    }

    /// <summary>
    /// Resets all five cards for the next encounter.
    /// </summary>
    public void Continue()
    {
        

        //player 
        h1.GetComponent<CardManager>().init();
        h2.GetComponent<CardManager>().init();
        h3.GetComponent<CardManager>().init();
        h4.GetComponent<CardManager>().init();
        h5.GetComponent<CardManager>().init();
        

        

    }

    /// <summary>
    /// Both branches start the map scroll. Only a non-final encounter resets the cards; the final
    /// one opens the end sequence instead.
    /// </summary>
    public void EndEncounter(){
        if (!lastEnc){
            encounterIsFinnished = true;
            cardSelected = false;
            Map.GetComponent<MapGenerator>().MoveMap();
            cardSelected = false;

            Continue();
            ContinueButton.SetActive(false);
            
        } else {
            encounterIsFinnished = true;
            cardSelected = false;
            Map.GetComponent<MapGenerator>().MoveMap();
            cardSelected = false;

            finalEnc.SetActive(true);
            ContinueButton.SetActive(false);
        }
    }
    public void ChooseItem(string itemName){

        // Refuses a pick when every slot beside the item list is filled or the item is already
        // chosen. index is always the next free slot.
        if (index >= ItemsSide.transform.childCount || itemsList.Contains(itemName))
        {
            return;
        }
        itemsList.Add(itemName);
        ItemsSide.transform.GetChild(index).GetComponent<Image>().sprite = Resources.Load<Sprite>("Item"+itemName);
        index++;

    }

    /// <summary>
    /// Removes the most recently chosen item and clears its slot, so slots empty from the end.
    /// </summary>
    public void RemoveItem(string items){

        if (index <= 0)
        {
            return;
        }
        index--;
        itemsList.RemoveAt(index);
        ItemsSide.transform.GetChild(index).GetComponent<Image>().sprite =  null;

    }

}
