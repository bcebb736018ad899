using UnityEngine;

/// <summary>
/// Beside Inspect on an object that can be turned in the hand: Inspect turns it only while
/// canMove is true.
/// </summary>
[System.Serializable]
public class InspectNew : MonoBehaviour
{
	public bool canMove;
}
