/*
 * Holds the data of one stat-check encounter and leaves the check itself to subclasses. The data
 * is a required item, minimum strength, cunning and morale, a penalty stat and amount, pass and
 * fail texts, and image resource names. SetHeroSelected must be called before Encountred, because
 * the check and any penalty read and change selectedHero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public abstract class AEncounter : MonoBehaviour
{
    [SerializeField] protected string heroName;
    [SerializeField] protected string encText;
    [SerializeField] protected string itemNameToPass;
    [SerializeField] protected string penaltyStat;
    [SerializeField] protected string failText;
    [SerializeField] protected string passText;
    /// <summary>
    /// Resource path that Button_New passes to Resources.Load&lt;Sprite&gt; when the encounter
    /// panel opens.
    /// </summary>
    [SerializeField] protected string encImage;
    [SerializeField] protected string nodeImage;
    [SerializeField] protected int minStrToPass;
    [SerializeField] protected int minCunToPass;
    [SerializeField] protected int minMorToPass;
    [SerializeField] protected int penaltyStatVal;

    protected AHero selectedHero;
    public abstract bool Encountred();
    
    protected abstract void Pass();
    protected abstract void Fail();
    protected abstract void Penalty();
    public string getEncText(){
        return encText;
    }

    public string getEncImage(){
        return encImage;
    }

    public void SetHeroSelected(AHero selectedHero){
        this.selectedHero = selectedHero;
    }

    public AHero GetHeroSelected(){
        return selectedHero;
    }

}
