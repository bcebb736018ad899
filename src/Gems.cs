/*
 * Tracks which of eight gems have been collected and how many, and mirrors each pickup into the
 * Saveload component on "Scripts" before asking it to Save. After each change, and after a load,
 * AllGems sends story and UI messages based on `count`. At 3 it triggers After3Gems, at 5
 * LeaveTownnotallgems, at 6 the first battery, at 7 Stairswithoutgems and the second battery, and
 * at 8 the third battery. UpdateFromLoadGems copies the saved values back into these fields.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class Gems : MonoBehaviour
{
    /// <summary>
    /// Set to true by the matching GemN method or by loading; nothing here sets them back to false.
    /// </summary>
    public bool gem1;
    public bool gem2;
    public bool gem3;
    public bool gem4;
    public bool gem5;
    public bool gem6;
    public bool gem7;
    public bool gem8;
    /// <summary>
    /// Only ever copied from Saveload in UpdateFromLoadGems; no method here changes them.
    /// </summary>
    public bool gem1p;
    public bool gem2p;
    public bool gem3p;
    public bool gem4p;
    public bool gem5p;
    public bool gem6p;
    public bool gem7p;
    public bool gem8p;
    /// <summary>
    /// Set to true once all eight flags are true; it is never reset to false.
    /// </summary>
    public bool allGems;
    /// <summary>
    /// Counts GemN calls, not distinct gems: calling Gem1 twice raises it by 2 while gem1 stays
    /// true.
    /// </summary>
    public int count;
    public GameObject battery0;
    public GameObject battery1;
    public GameObject battery2;
    public GameObject battery3;
    public GameObject helper;
		
    /// <summary>
    /// Runs AllGems once at start; with count 0, no branch matches and no message is sent.
    /// </summary>
    public virtual void Start()
    {
        AllGems();
    }
	
    public virtual void Update()
    {

    }
	
    /// <summary>
    /// Saveload's flag and count are written before the Save message, so the save includes this
    /// pickup. The GemN methods differ only in which flag they set.
    /// </summary>
    public virtual void Gem1()
    {
        gem1 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem1", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    public virtual void Gem2()
    {
        gem2 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem2", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    public virtual void Gem3()
    {
        gem3 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem3", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    public virtual void Gem4()
    {
        gem4 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem4", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    public virtual void Gem5()
    {
        gem5 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem5", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    public virtual void Gem6()
    {
        gem6 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem6", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    public virtual void Gem7()
    {
        gem7 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem7", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    public virtual void Gem8()
    {
        gem8 = true;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem8", true);
        count++;
        RuntimeServices.SetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count", count);
        GameObject.Find("Scripts").SendMessage("Save");
        AllGems();
    }
	
    /// <summary>
    /// Each branch sends to an object found by name; if that object is missing when its count is
    /// reached, the SendMessage call throws. A count above 8 matches no branch.
    /// </summary>
    public virtual void AllGems()
    {
        if(gem1 && gem2 && gem3 && gem4 && gem5 && gem6 && gem7 && gem8)
        {
            allGems = true;
        }
		
        if(count == 6)
        {
            GameObject.Find("UIRoot").SendMessage("FirstBattery");
        }
			
        // Only a count of 7 satisfies both bounds, so 7 sends both SecondBattery and the
        // Stairswithoutgems message below.
        if(8 > count && 6 < count)
        {
            GameObject.Find("UIRoot").SendMessage("SecondBattery");
        }
			
        if(count == 8)
        {
            GameObject.Find("UIRoot").SendMessage("ThirdBattery");
        }
			
        if(count == 7)
        {
            GameObject.Find("Stairswithoutgems").SendMessage("Got");
        }
			
        if(count == 5)
        {
            GameObject.Find("LeaveTownnotallgems").SendMessage("Got");
        }
			
        if(count == 3)
        {
            GameObject.Find("After3Gems").SendMessage("Got");
            GameObject.Find("After3Gems").SendMessage("Trigger");
        }
    }
	
    /// <summary>
    /// Reads all 17 values from Saveload and then reruns AllGems. Loading a save with count 3
    /// therefore sends Got and Trigger to After3Gems again. The count is taken as saved and not
    /// recomputed from the flags.
    /// </summary>
    public virtual void UpdateFromLoadGems()
    {
        gem1 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem1"));
        gem2 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem2"));
        gem3 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem3"));
        gem4 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem4"));
        gem5 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem5"));
        gem6 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem6"));
        gem7 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem7"));
        gem8 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem8"));
        gem1p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem1p"));
        gem2p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem2p"));
        gem3p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem3p"));
        gem4p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem4p"));
        gem5p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem5p"));
        gem6p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem6p"));
        gem7p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem7p"));
        gem8p = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "gem8p"));
        count = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(GameObject.Find("Scripts").GetComponent("Saveload"), "count"));
        AllGems();
    }
}
