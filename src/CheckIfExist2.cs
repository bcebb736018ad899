/*
 * Empty component whose only member is an empty Main method.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CheckIfExist2 : UnityEngine.MonoBehaviour
{
    public virtual void Main()
    {
    }

}
