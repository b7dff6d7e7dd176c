/*
 * Map graph node that pairs one encounter with a list of follow-up nodes.
 */
using System.Collections.Generic;
using UnityEngine;

public class EncounterNodeAdapter : MonoBehaviour
{
    private Texture2D nodeImg;
    private OneHeroEncounter currentEncounter;
    private List<EncounterNodeAdapter> nextEncounters;
    public EncounterNodeAdapter()
    { }

    public EncounterNodeAdapter(OneHeroEncounter CurrentEncounter)
    {
        currentEncounter = CurrentEncounter;
    }

    /// <summary>
    /// Returns the same list as GetNextNodes; the list stays null until Start or add has run.
    /// </summary>
    public List<EncounterNodeAdapter> GetnextEncounters()
    {
        return nextEncounters;
    }

    public AEncounter GetCurrentEncounter()
    {
        return currentEncounter;
    }

    public void SetCurrentEncounter(OneHeroEncounter encounter)
    {
        currentEncounter = encounter;
    }

    /// <summary>
    /// Creates the list on first use, so a node can be added before Start runs.
    /// </summary>
    public void add(EncounterNodeAdapter nextNode)
    {
        (nextEncounters ??= new List<EncounterNodeAdapter>()).Add(nextNode);
    }

    public List<EncounterNodeAdapter> GetNextNodes()
    {
        return nextEncounters;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any encounter set by a constructor with a new empty one, and starts a fresh
        // successor list.
        currentEncounter = new OneHeroEncounter();
        nextEncounters = new List<EncounterNodeAdapter>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
