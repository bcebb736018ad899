/*
 * After ten seconds, and then every thirty, picks an index from 1 to localPop minus 1 and
 * activates that entry of locals, but only while count is below zero. Each spawn raises count by
 * one, and UpdateCount lowers it again.
 */
using UnityEngine;

[System.Serializable]
public class RanomLocal : MonoBehaviour
{
	
	public GameObject[] locals;
	public int localPop;
	
	public int random;
	
	public int count;
	
	// Use this for initialization
	public virtual void Start () {
	InvokeRepeating("GetRandom", 10, 30);
	}
	
	public virtual void GetRandom () {
	random = UnityEngine.Random.Range(1, localPop);
	SpawnLocal(random);
	}
	
	public virtual void SpawnLocal(int localNum) {
	if(count<0)
		{
		locals[localNum].SetActive(true);
		count = count+1;
		}
	}
	
	public virtual void UpdateCount() {
		count = count-1;
	}
}
