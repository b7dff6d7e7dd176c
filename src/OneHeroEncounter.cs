/*
 * Concrete encounter tested against one hero. The hero passes outright by holding the required
 * item; otherwise a die roll is added to each stat and compared with the minimums. Encounters are
 * built from CSV rows through the twelve-argument constructor. They are then copied field by field
 * with LoadOneHeroEncounter into the components on map nodes and on the encounter panel.
 */
using UnityEngine;
using UnityEngine.Serialization;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class OneHeroEncounter : AEncounter
{

    public OneHeroEncounter(string name, string encText, string itemNameToPass, int minStrToPass, int minCunToPass, int minMorToPass, int penaltyStatvalue, string Penaltystat, string failText, string passText, string encImage, string nodeImage)
    {

        heroName = name;
        this.encText = encText;
        this.itemNameToPass = itemNameToPass;
        this.minCunToPass = minCunToPass;
        this.minMorToPass = minMorToPass;
        this.minStrToPass = minStrToPass;
        penaltyStat = Penaltystat;
        penaltyStatVal = penaltyStatvalue;
        this.failText = failText;
        this.passText = passText;
        this.encImage = encImage;
        this.nodeImage = nodeImage;


    }

    public OneHeroEncounter()
    {

    }

    /// <summary>
    /// Copies every encounter field except selectedHero, so the hero must be set on the receiving
    /// component.
    /// </summary>
    public void LoadOneHeroEncounter(OneHeroEncounter newEncounter){

        heroName = newEncounter.heroName;
        encText = newEncounter.encText;
        itemNameToPass = newEncounter.itemNameToPass;
        minCunToPass = newEncounter.minCunToPass;
        minMorToPass = newEncounter.minMorToPass;
        minStrToPass = newEncounter.minStrToPass;
        penaltyStat = newEncounter.penaltyStat;
        penaltyStatVal = newEncounter.penaltyStatVal;
        failText = newEncounter.failText;
        passText = newEncounter.passText;
        encImage = newEncounter.encImage;
        nodeImage = newEncounter.nodeImage;

    }

    public override bool Encountred()
    {

        

        if(!selectedHero.item.Equals(itemNameToPass)){

            // Next excludes 7, so the roll is 1 to 6, and one roll is shared by all three stats.
            int roll= new System.Random().Next(1, 7);

            // Fails only when all three stats plus the roll are at or below their minimums.
            // Example: cunning 2, morale 3, strength 1, roll 4, each minimum 6; morale gives 7,
            // which is above 6, so the hero passes.
            if (selectedHero.cun + roll <= minCunToPass && selectedHero.moral + roll <= minMorToPass && selectedHero.str + roll <= minStrToPass)
            {
                Penalty();
                return false;
            }

            

        }

        return true;




        

    }

    protected override void Pass()
    {

        Debug.Log("pass");
        EndEncounter();
    }

    protected override void Fail()
    {

        Debug.Log("FLAIL");
        Penalty();
        EndEncounter();
    }

    public void EndEncounter()
    {
        
    }

    public string GetPassText(){

        return passText;

    }

    public string GetFailText(){

        return failText;

    }

    /// <summary>
    /// Adds penaltyStatVal to the stat named Cun, Str or Mrl; any other name leaves the hero
    /// unchanged. A negative value lowers the stat, and CardManager checks for zero afterward.
    /// </summary>
    protected override void Penalty()
    {

        if (penaltyStat.Equals("Cun"))
        {

            selectedHero.cun += penaltyStatVal;

        }
        else if (penaltyStat.Equals("Str"))
        {

            selectedHero.str += penaltyStatVal;
        }
        else if (penaltyStat.Equals("Mrl"))
        {
            selectedHero.moral += penaltyStatVal;
        }

    }

}
