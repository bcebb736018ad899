/*
 * Unity component exposing a GameObject and a string field; Start and Main do nothing.
 */
using System;

[Serializable]
public class Helper : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject text;
    public string newText;

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }
}
