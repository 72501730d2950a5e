/*
 * Holds named colours as public static fields and exposes the five pastel ones as a list.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ColorSpace{
    /// <summary>
    /// Alpha zero makes this fully transparent black.
    /// </summary>
    public static Color ppblacktransparent = new Color(0f, 0f, 0f, 0f);
    public static Color ppwhiteblock = new Color(1f, 1f, 1f, 1f);
    /// <summary>
    /// The three-argument constructor leaves alpha at one, so these colours are opaque.
    /// </summary>
    public static Color pppastelgreen = new Color(0.7254902f, 0.8627451f, 0.4392157f);
    public static Color pppastellightgreen = new Color(0.49411765f, 0.6431373f, 0.5019608f);
    public static Color pppastelred = new Color(0.8627451f, 0.4392157f, 0.5137255f);
    public static Color pppasteldarkblue = new Color(0.4392157f, 0.53333336f, 0.8627451f);
    public static Color pppastelblue = new Color(0.4392157f, 0.8352941f, 0.8627451f);
    public static Color pplightgrey = new Color(0.5647059f, 0.5647059f, 0.5647059f);

    public static List<Color> tolist{
       get{
        // Rebuilt on every read, so it reflects any reassigned field; transparent, white and grey
        // are left out.
        List<Color> V = new List<Color>();
        V.Add(pppastelgreen);
        V.Add(pppastellightgreen);
        V.Add(pppastelred);
        V.Add(pppasteldarkblue);
        V.Add(pppastelblue);
        return V;
       }
    }
}
