/*
 * Data record for a selectable numbered box and its scene object.
 */
using UnityEngine;

public class numberedbox {
    public uint number {get;set;}
    public bool selected {get;set;}
    public GameObject _me {get;set;}
}
