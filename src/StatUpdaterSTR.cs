/*
 * Every frame, copies the strength of the nearest AHero among its parents into statText.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatUpdaterSTR : MonoBehaviour
{
    public Text statText;


    void Start()
    {

    }



    void Update()
    {
        statText.text = GetComponentInParent<AHero>().str.ToString();

    }

}
