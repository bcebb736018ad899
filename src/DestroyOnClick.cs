/*
 * Destroys its whole GameObject when clicked; OnMouseDown needs a collider on the object to
 * receive the click.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class DestroyOnClick : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }

}
