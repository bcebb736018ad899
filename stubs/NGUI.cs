// Stand-in for NGUI, the user-interface plug-in: a label and a texture. Nothing is drawn; a label
// shows its text by printing it, with its object's name, as each frame is shown, when it is active
// and its text has changed since it last showed it.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    string shown;

    public string text = "";

    public virtual void OnGUI()
    {
        if (text == shown) return;
        shown = text;
        Console.WriteLine("[" + name + "] " + text);
    }
}

public class UITexture : MonoBehaviour
{
}
