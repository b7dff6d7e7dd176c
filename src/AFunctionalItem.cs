/*
 * Item subtype whose subclasses supply the behaviour run by Function.
 */
using UnityEngine;


public abstract class AFunctionalItem : Item
{

    public abstract void Function();

}
