/*
 * Deck-like list that hands out a random element and removes it, so each added item is drawn at
 * most once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;




public class RandomList<T>{

    [SerializeField] public List<T> stash;

    public RandomList(){
        
        stash = new List<T>();


    }


    /// <summary>
    /// The stash must not be empty: Next(0, 0) returns 0, and indexing an empty list throws.
    /// </summary>
    public T GetRandomItem(){
        System.Random random = new System.Random();
        int rand = random.Next(0, stash.Count);
        T item = stash[rand];
        stash.RemoveAt(rand);
        return item;

    }

    public void AddNewItem(T newItem){
        stash.Add(newItem);
    }
}
