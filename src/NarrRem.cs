/*
 * Mirrors sixty-five on/off flags between a save component and a narrative manager, with one field
 * per flag as the go-between. Savelines and UpdateFromLoadLines copy the flags to and from
 * same-named properties of the "Saveload" component on this GameObject. ToNarrs and
 * UpdateScriptsNarr copy them to and from slots 1 to 65 of the "playedTrack" member of the
 * "NarrativeManager" component on a GameObject named "Narrative". Every access to those two
 * components goes through the Boo runtime's late binding by string name, so the compiler checks
 * none of those names. Saving narrative state takes UpdateScriptsNarr followed by Savelines, and
 * restoring it takes UpdateFromLoadLines followed by ToNarrs.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Unity stores the public fields below with the component, so the sixty-five flags and the
/// narration reference keep any Inspector-set values as their starting state before a copy method
/// runs.
/// </summary>
[System.Serializable]
public class NarrRem : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Flag number 1. Each lineN field pairs with the property named "lineN" on Saveload and with
	/// playedTrack index N on NarrativeManager. The number in the field name is the index, so line1
	/// goes to playedTrack[1], not playedTrack[0].
	/// </summary>
	public bool line1;

	/// <summary>
	/// Flags start false unless the Inspector sets them. Until UpdateFromLoadLines or
	/// UpdateScriptsNarr fills them, ToNarrs writes those starting values into every slot it
	/// covers.
	/// </summary>
	public bool line2;

	public bool line3;

	public bool line4;

	public bool line5;

	public bool line6;

	public bool line7;

	public bool line8;

	public bool line9;

	public bool line10;

	public bool line11;

	public bool line12;

	public bool line13;

	public bool line14;

	public bool line15;

	public bool line16;

	public bool line17;

	public bool line18;

	public bool line19;

	public bool line20;

	public bool line21;

	public bool line22;

	public bool line23;

	public bool line24;

	public bool line25;

	public bool line26;

	public bool line27;

	public bool line28;

	public bool line29;

	public bool line30;

	public bool line31;

	public bool line32;

	public bool line33;

	public bool line34;

	public bool line35;

	public bool line36;

	public bool line37;

	public bool line38;

	public bool line39;

	public bool line40;

	public bool line41;

	public bool line42;

	public bool line43;

	public bool line44;

	public bool line45;

	public bool line46;

	public bool line47;

	public bool line48;

	public bool line49;

	public bool line50;

	public bool line51;

	public bool line52;

	public bool line53;

	public bool line54;

	public bool line55;

	public bool line56;

	public bool line57;

	public bool line58;

	public bool line59;

	public bool line60;

	public bool line61;

	public bool line62;

	public bool line63;

	public bool line64;

	/// <summary>
	/// Last flag, and index 65 is the highest playedTrack slot any method here touches. Nothing
	/// loops over the fields, so a line66 would need a new field and a matching line in each of the
	/// four copy methods, with both the quoted name and the index updated.
	/// </summary>
	public bool line65;

	/// <summary>
	/// Holds the GameObject named "Narrative". ToNarrs overwrites it with a fresh GameObject.Find
	/// on every call, while UpdateScriptsNarr only reads it. UpdateScriptsNarr therefore depends on
	/// an earlier ToNarrs call or an Inspector assignment.
	/// </summary>
	public UnityEngine.GameObject narration;

	/// <summary>
	/// Does nothing. Field values come from their declarations and from Unity's serialized data,
	/// not from this constructor.
	/// </summary>
	public NarrRem()
	{
	}

	/// <summary>
	/// Start does no setup, so narration is not looked up when the component starts. It keeps
	/// whatever the Inspector assigned until ToNarrs runs.
	/// </summary>
	public virtual void Start()
	{
	}

	/// <summary>
	/// Update is empty, so no flag is copied each frame on its own. State moves only when one of
	/// the four public copy methods is invoked.
	/// </summary>
	public virtual void Update()
	{
	}

	/// <summary>
	/// Pushes all sixty-five flags into the Saveload component on this same GameObject. Each line
	/// looks that component up again by its type name, then sets the property named by the quoted
	/// string through the Boo runtime's late binding. A typo in a string or a renamed property on
	/// Saveload shows up only at run time, on the line that uses it. The calls run in order, so a
	/// failure partway through leaves the earlier properties already written and the later ones
	/// untouched.
	/// </summary>
	public virtual void Savelines()
	{
		// Example: if line1 is true, Saveload's line1 property becomes true. The bool is boxed as
		// an object for the late-bound setter.
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line1", line1);
		// The quoted name and the field must carry the same number. Pairing "line2" with line3
		// would shift a flag into the wrong slot of the saved data without any error.
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line2", line2);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line3", line3);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line4", line4);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line5", line5);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line6", line6);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line7", line7);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line8", line8);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line9", line9);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line10", line10);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line11", line11);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line12", line12);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line13", line13);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line14", line14);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line15", line15);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line16", line16);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line17", line17);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line18", line18);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line19", line19);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line20", line20);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line21", line21);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line22", line22);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line23", line23);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line24", line24);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line25", line25);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line26", line26);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line27", line27);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line28", line28);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line29", line29);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line30", line30);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line31", line31);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line32", line32);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line33", line33);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line34", line34);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line35", line35);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line36", line36);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line37", line37);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line38", line38);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line39", line39);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line40", line40);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line41", line41);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line42", line42);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line43", line43);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line44", line44);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line45", line45);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line46", line46);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line47", line47);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line48", line48);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line49", line49);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line50", line50);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line51", line51);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line52", line52);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line53", line53);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line54", line54);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line55", line55);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line56", line56);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line57", line57);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line58", line58);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line59", line59);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line60", line60);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line61", line61);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line62", line62);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line63", line63);
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line64", line64);
		// Final write. After it, Saveload holds a copy of every flag as it stood when Savelines
		// began, because nothing here changes the fields during the copy.
		RuntimeServices.SetProperty(gameObject.GetComponent("Saveload"), "line65", line65);
	}

	/// <summary>
	/// Pulls all sixty-five flags back from Saveload's same-named properties into this component's
	/// fields, the reverse of Savelines. GetProperty returns each value as an object, and
	/// UnboxBoolean converts it to bool before the assignment. This only refreshes the fields, so
	/// NarrativeManager sees the restored values only after ToNarrs pushes them on.
	/// </summary>
	public virtual void UpdateFromLoadLines()
	{
		// Example: if Saveload's line1 holds true, line1 here becomes true. As in Savelines,
		// Saveload is looked up by name again for every flag.
		line1 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line1"));
		// The quoted name selects which Saveload property is read. If a string's number differed
		// from its field's number, one flag's saved value would load into another flag.
		line2 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line2"));
		line3 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line3"));
		line4 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line4"));
		line5 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line5"));
		line6 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line6"));
		line7 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line7"));
		line8 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line8"));
		line9 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line9"));
		line10 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line10"));
		line11 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line11"));
		line12 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line12"));
		line13 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line13"));
		line14 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line14"));
		line15 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line15"));
		line16 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line16"));
		line17 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line17"));
		line18 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line18"));
		line19 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line19"));
		line20 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line20"));
		line21 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line21"));
		line22 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line22"));
		line23 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line23"));
		line24 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line24"));
		line25 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line25"));
		line26 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line26"));
		line27 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line27"));
		line28 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line28"));
		line29 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line29"));
		line30 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line30"));
		line31 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line31"));
		line32 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line32"));
		line33 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line33"));
		line34 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line34"));
		line35 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line35"));
		line36 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line36"));
		line37 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line37"));
		line38 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line38"));
		line39 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line39"));
		line40 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line40"));
		line41 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line41"));
		line42 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line42"));
		line43 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line43"));
		line44 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line44"));
		line45 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line45"));
		line46 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line46"));
		line47 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line47"));
		line48 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line48"));
		line49 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line49"));
		line50 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line50"));
		line51 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line51"));
		line52 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line52"));
		line53 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line53"));
		line54 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line54"));
		line55 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line55"));
		line56 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line56"));
		line57 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line57"));
		line58 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line58"));
		line59 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line59"));
		line60 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line60"));
		line61 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line61"));
		line62 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line62"));
		line63 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line63"));
		line64 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line64"));
		// Last read. After it, each field equals the matching Saveload property, and whatever the
		// field held before the call is gone.
		line65 = RuntimeServices.UnboxBoolean(UnityRuntimeServices.GetProperty(gameObject.GetComponent("Saveload"), "line65"));
	}

	/// <summary>
	/// Pushes the sixty-five flags into NarrativeManager's playedTrack with one indexed assignment
	/// per flag. It first finds the GameObject named "Narrative" and stores it in narration, which
	/// also gives UpdateScriptsNarr the reference it reads. Each SetSlice call takes the index and
	/// the value in one object array and assigns playedTrack[index] = value on the component found
	/// by name.
	/// </summary>
	public virtual void ToNarrs()
	{
		// GameObject.Find returns null when no active object has this name. In that case narration
		// holds null, and the GetComponent call on the next line throws a NullReferenceException
		// before any slot is written.
		narration = UnityEngine.GameObject.Find("Narrative");
		// Example: when line1 is true, the array {1, true} sets playedTrack[1] to true. Slot 0 is
		// never written here, so if playedTrack is a zero-based array it needs at least 66
		// elements to reach index 65.
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{1, line1});
		// The index literals run 1 to 65 in step with the field numbers. Each literal must match
		// its field, or that flag lands in another track's slot.
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{2, line2});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{3, line3});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{4, line4});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{5, line5});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{6, line6});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{7, line7});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{8, line8});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{9, line9});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{10, line10});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{11, line11});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{12, line12});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{13, line13});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{14, line14});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{15, line15});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{16, line16});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{17, line17});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{18, line18});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{19, line19});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{20, line20});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{21, line21});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{22, line22});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{23, line23});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{24, line24});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{25, line25});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{26, line26});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{27, line27});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{28, line28});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{29, line29});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{30, line30});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{31, line31});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{32, line32});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{33, line33});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{34, line34});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{35, line35});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{36, line36});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{37, line37});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{38, line38});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{39, line39});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{40, line40});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{41, line41});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{42, line42});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{43, line43});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{44, line44});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{45, line45});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{46, line46});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{47, line47});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{48, line48});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{49, line49});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{50, line50});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{51, line51});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{52, line52});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{53, line53});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{54, line54});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{55, line55});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{56, line56});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{57, line57});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{58, line58});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{59, line59});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{60, line60});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{61, line61});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{62, line62});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{63, line63});
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{64, line64});
		// Last assignment: playedTrack[65] takes line65, and any slots beyond 65 keep their
		// values.
		RuntimeServices.SetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{65, line65});
	}

	/// <summary>
	/// Reads playedTrack[1] through playedTrack[65] from NarrativeManager back into the line
	/// fields, the reverse of ToNarrs. Unlike ToNarrs, it does not call GameObject.Find, so
	/// narration must already point at the Narrative object. Calling Savelines afterwards carries
	/// the narrative's current state on into Saveload.
	/// </summary>
	public virtual void UpdateScriptsNarr()
	{
		// GetSlice with {1} reads playedTrack[1] as an object, and UnboxBoolean turns it into the
		// bool stored in line1. Slot 0 is never read.
		line1 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{1}));
		// Each read repeats the GetComponent lookup by type name on narration. The late-bound read
		// therefore needs a NarrativeManager component on that object to read from.
		line2 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{2}));
		line3 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{3}));
		line4 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{4}));
		line5 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{5}));
		line6 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{6}));
		line7 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{7}));
		line8 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{8}));
		line9 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{9}));
		line10 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{10}));
		line11 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{11}));
		line12 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{12}));
		line13 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{13}));
		line14 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{14}));
		line15 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{15}));
		line16 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{16}));
		line17 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{17}));
		line18 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{18}));
		line19 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{19}));
		line20 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{20}));
		line21 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{21}));
		line22 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{22}));
		line23 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{23}));
		line24 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{24}));
		line25 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{25}));
		line26 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{26}));
		line27 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{27}));
		line28 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{28}));
		line29 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{29}));
		line30 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{30}));
		line31 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{31}));
		line32 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{32}));
		line33 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{33}));
		line34 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{34}));
		line35 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{35}));
		line36 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{36}));
		line37 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{37}));
		line38 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{38}));
		line39 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{39}));
		line40 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{40}));
		line41 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{41}));
		line42 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{42}));
		line43 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{43}));
		line44 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{44}));
		line45 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{45}));
		line46 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{46}));
		line47 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{47}));
		line48 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{48}));
		line49 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{49}));
		line50 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{50}));
		line51 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{51}));
		line52 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{52}));
		line53 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{53}));
		line54 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{54}));
		line55 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{55}));
		line56 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{56}));
		line57 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{57}));
		line58 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{58}));
		line59 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{59}));
		line60 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{60}));
		line61 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{61}));
		line62 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{62}));
		line63 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{63}));
		line64 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{64}));
		// Last read. Every field now mirrors its playedTrack slot, replacing whatever
		// UpdateFromLoadLines or the Inspector had set.
		line65 = RuntimeServices.UnboxBoolean(RuntimeServices.GetSlice(narration.GetComponent("NarrativeManager"), "playedTrack", new object[]{65}));
	}

	/// <summary>
	/// Main does nothing. All flag copying happens in the four methods above.
	/// </summary>
	public virtual void Main()
	{
	}
}
