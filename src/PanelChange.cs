/*
 * Component whose Start and Update are empty, so it has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelChange : MonoBehaviour
{

    void Start()
    {

    }



    void Update()
    {

    }

}
