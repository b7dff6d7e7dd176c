/*
 * Base for items: an image texture and a name for subclasses to set.
 */
using UnityEngine;

public class Item : MonoBehaviour
{

    [SerializeField] Texture2D ItemImg;
    protected string itemName;
}
