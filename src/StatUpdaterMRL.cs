/*
 * Every frame, copies the morale of the nearest AHero among its parents into statText.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatUpdaterMRL : MonoBehaviour
{
    public Text statText;


    void Start()
    {

    }



    void Update()
    {
        statText.text = GetComponentInParent<AHero>().moral.ToString();

    }

}
