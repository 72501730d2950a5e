/*
 * Supplies five icon label strings as a list.
 */
using System.Collections.Generic;

//additional character space values.
public static class CharacterSpace{
    public static List<string> tolist{
       get{
        // Built anew on each read, so one caller's edits never reach another.
        List<string> V = new List<string>();
        V.Add("Icon 1");
        V.Add("Icon 2");
        V.Add("Icon 3");
        V.Add("Icon 4 Alt");
        V.Add("Icon 5 Fixed");
        return V;

       }
    }
}
