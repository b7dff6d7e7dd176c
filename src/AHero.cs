/*
 * Plain hero data: a name, morale, strength, cunning and a held item name.
 */
using UnityEngine;

public class AHero : MonoBehaviour
{

    public string heroName;

    public int moral;
	public int str;
	public int cun;

    public string item;

}
