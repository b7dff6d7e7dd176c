/*
 * Builds and scrolls the encounter map. Each generateLayer call activates the map's first ten
 * children and draws one to three encounters from GameManager's stash. It instantiates a node
 * prefab for each one under the position slots of the child at encounterLevel, then moves on to
 * the next level. MoveMap starts a 90-step downward scroll that Update carries out. A shared
 * counter ends generation: the ninth count opens the final encounter instead of making a layer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

using Random = UnityEngine.Random;

public class MapGenerator : MonoBehaviour
{

    private int MIN_NEW_NODES_AMOUNT = 1;
    private int MAX_NEW_NODES_AMOUNT = 3;
    /// <summary>
    /// currentEncounterNumber is compared with this limit, and generateLayer and GenerateNextLayer
    /// both advance that same counter.
    /// </summary>
    private int MAX_NUM_OF_ENCOUNTERS = 9;
    private int currentEncounterNumber;
    private EncounterNodeAdapter currNode;
    public GameObject nodePrefab;
    public GameObject temp;
    public GameObject gameManager;
    public GameObject Encounter;
    public GameObject Map;
    public GameObject EncImage;
    public GameObject EncInfo;
    public GameObject finalEnc;
    private List<OneHeroEncounter> currClickable;
    private bool movingMap;
    private Vector3 origin;
    private float distanceMoved;

    public int encounterLevel;

    public GameObject[] encounterPosition;

    public void GenerateNextLayer()
    {
        currentEncounterNumber++;
        Debug.Log($"{currentEncounterNumber}");
        if (currentEncounterNumber == MAX_NUM_OF_ENCOUNTERS)
        {
            Debug.Log("last");
            gameManager.GetComponent<GameManager>().lastEnc = true;
            return;
        }

        List<EncounterNodeAdapter> nextNodes = new List<EncounterNodeAdapter>();
        // System.Random.Next excludes its upper bound, so adding one gives 1 to 3 nodes.
        int numOfNewEncounters = new System.Random().Next(MIN_NEW_NODES_AMOUNT, MAX_NEW_NODES_AMOUNT + 1);
        for (int i = 0; i < numOfNewEncounters; i++)
        {
            // Each draw removes the encounter from the stash, so an encounter is placed at most
            // once unless it is added again.
            OneHeroEncounter encounter = gameManager.GetComponent<GameManager>().EncounterStash.GetRandomItem();
            EncounterNodeAdapter newNode = new EncounterNodeAdapter(encounter);
            nextNodes.Add(newNode);
        }
    }

    public List<OneHeroEncounter> GenerateNextLayerEncounters(){

        int numOfNewEncounters = new System.Random().Next(MIN_NEW_NODES_AMOUNT, MAX_NEW_NODES_AMOUNT+1);

        List<OneHeroEncounter> encounters = new List<OneHeroEncounter>();

        for(int i = 0; i <numOfNewEncounters; i++){

            OneHeroEncounter enc = gameManager.GetComponent<GameManager>().EncounterStash.GetRandomItem();

            encounters.Add(enc);


        }

        return encounters;
    }

    void Start()
    {

        currentEncounterNumber = 0;

        // Loads the encounter deck before any layer is generated.
        gameManager.GetComponent<GameManager>().init();
        // Picks one of Map1 to Map5 as the background, because the upper bound 6 is excluded.
        GetComponent<Image>().sprite = Resources.Load<Sprite>("Map"+new System.Random().Next(1,6));
        movingMap = false;
        origin = transform.position;
    }

    public void Begin()
    {
        generateLayer(encounterLevel);
         Encounter.SetActive(false);
    }

    public void MoveMap(){
        movingMap = true;
        distanceMoved = 0;
    }

    public void generateLayer(int encounterLevel){
        currentEncounterNumber++;

        if(currentEncounterNumber == MAX_NUM_OF_ENCOUNTERS){

            finalEnc.SetActive(true);
            return;

        }

        for(int i = 0; i<10; i++){

            transform.GetChild(i).gameObject.SetActive(true);
        }

        
        // Only the first three slots are filled, matching the largest number of nodes a layer can
        // have.
        encounterPosition = new GameObject[4];

        for(int i =0; i < MAX_NEW_NODES_AMOUNT; i ++){

            encounterPosition[i] = transform.GetChild(encounterLevel).GetChild(i).gameObject;

        }

        currClickable = GenerateNextLayerEncounters();

        for(int i = 0; i < currClickable.Count; i++){

            temp = Instantiate(nodePrefab, encounterPosition[i].transform);
            temp.GetComponent<OneHeroEncounter>().LoadOneHeroEncounter(currClickable[i]);
            // Keeps the slot's x and y and sets z to 3.
            temp.transform.position = new Vector3(temp.transform.position.x, temp.transform.position.y, 3);

        }

        // Increments the field rather than the parameter, so the next call with encounterLevel
        // uses the next child of the map.
        this.encounterLevel++;


    }








    // Update is called once per frame
    void Update()
    {


        // Moves one unit down per frame; after MoveMap resets the distance, the map stops 90 units
        // lower.
        if(movingMap && distanceMoved < 90){
            transform.position += new Vector3(0,-1,0);
            distanceMoved++;
        }



        
    }
}
