/*
 * Drives one hero card. While the card is hovered and not locked, it slides up to about 30 units
 * above its start. When the pointer leaves, it slides back unless it is the chosen card. A click
 * records the card in GameManager, hands its AHero to the encounter on its parent, runs the check,
 * shows the pass or fail text and reveals the continue button. On the next frame, GameManager's
 * Update locks all five cards.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardManager : MonoBehaviour
{
    /// <summary>
    /// Set to this in Start, and handed to GameManager as the current card on click.
    /// </summary>
    CardManager instance;


    public bool isTouched;
    public bool isRisen;
    public bool isRising;
    public bool isSelected;
    public bool cardSelected;
    public Vector3 origin;

    public GameObject gameManager;
    Vector2 pos;
    public GameObject ContinueButton;

    public GameObject map;
    public GameObject item;

    public GameObject encInfo;

    public GameObject finalEnc;

    void Start()
    {

        isTouched = false;
        isRising = false;
        isRisen = false;
        isSelected = false;
        cardSelected=false;

        // Start position, used both as the floor of the slide down and as the base of the 30-unit
        // rise.
        origin = GetComponent<RectTransform>().position;

        map = GameObject.Find("Map");
        encInfo = GameObject.Find("EncInfo");
            Singleton();
    


        
    }

    // Update is called once per frame
    void Update()
    {



        if (isTouched && cardSelected == false)
        {

            isRising = true;


            // The test comes before the step, so the card can end up 1.5 above the limit: with an
            // origin of 100, the step taken at 130 leaves the card at 131.5.
            if (this.transform.position.y <= this.origin.y + 30)
            {

                this.transform.position += new Vector3(0, 1.5f, 0);

            }
        }
        else
        {
            // isSelected keeps the chosen card raised after the pointer leaves.
            if (isRising && !isSelected)
            {

                if (this.transform.position.y > this.origin.y)
                {

                    this.transform.position -= new Vector3(0, 1.5f, 0);

                }
                else
                {
                    this.isRising = false;

                }
            }
        }
    }

    public void init(){

        isTouched = false;
        isRisen = false;

        

        isSelected = false;
        cardSelected = false;
        if ((gameManager.GetComponent<GameManager>().currCard = this)){
            
            isRising = true;
        }
        else
        {
            isRising = false;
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

    void OnMouseDown()
    {
        if (isTouched && cardSelected==false)
        {

            gameManager.GetComponent<GameManager>().cardSelected = true;
            gameManager.GetComponent<GameManager>().currCard = instance;
            GetComponentInParent<OneHeroEncounter>().SetHeroSelected(GetComponent<AHero>());
            // Encountred may apply the encounter's penalty to this hero before the stats are
            // checked below.
            if(GetComponentInParent<OneHeroEncounter>().Encountred()){

                encInfo.GetComponentInChildren<Text>().text = gameManager.GetComponent<GameManager>().Encounter.GetComponent<OneHeroEncounter>().GetPassText();

            }else{

                encInfo.GetComponentInChildren<Text>().text = gameManager.GetComponent<GameManager>().Encounter.GetComponent<OneHeroEncounter>().GetFailText();

            }


            // Any stat at zero or below ends the run: the final sequence opens at step 5 with
            // child 7 shown.
            if (GetComponent<AHero>().cun <= 0 || GetComponent<AHero>().moral <= 0 || GetComponent<AHero>().str <= 0)
            {

                finalEnc.SetActive(true);
                finalEnc.GetComponent<FinalEncounter>().childIndex = 5;
                finalEnc.transform.GetChild(7).gameObject.SetActive(true);
            }

            ContinueButton.SetActive(true);


            
        }

        

    }
        
        void Singleton(){
            instance = this;
        }
}
