/*
 * Every frame, copies the cunning of the nearest AHero among its parents into statText.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatUpdaterCUN : MonoBehaviour
{
    public Text statText;


    void Start()
    {

    }



    void Update()
    {
        statText.text = GetComponentInParent<AHero>().cun.ToString();

    }

}
