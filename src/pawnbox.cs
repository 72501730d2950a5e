/*
 * Data record holding a pawn list with a count, a limit and an elimination tally.
 */
using System.Collections.Generic;
using UnityEngine;

public class pawnbox {
    public uint pawns {get;set;}
    public int limits {get;set;}
    public int eliminateds {get;set;}
    public List<pawn> p {get;set;}
}
