/*
 * Scrolls three textures of this object's material over time at different rates.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class UVScroller_water : MonoBehaviour
{
    public float scrollSpeed;

    public UVScroller_water()
    {
        scrollSpeed = 0.1f;
    }

    public virtual void Update()
    {
        // The offset grows with time since start. For example, at 10 s with speed 0.1 the offset
        // is 1, giving _MainTex (0.5, 1), _HeightTex (0.5, 1) and _FoamTex (0.25, 1).
        float offset = UnityEngine.Time.time * scrollSpeed;
        UnityEngine.Material currentMaterial = renderer.material;
        currentMaterial.SetTextureOffset("_MainTex", new Vector2(offset * 0.5f, offset * 1));
        currentMaterial.SetTextureOffset("_HeightTex", new Vector2(offset / 2, offset));
        currentMaterial.SetTextureOffset("_FoamTex", new Vector2(offset / 4, offset * 1));
    }

    public virtual void Main()
    {
    }

}
