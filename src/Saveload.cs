using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// On "Scripts": what a save holds. The other scripts write their state into these fields by name
/// and read it back from them after a load.
/// </summary>
[System.Serializable]
public class Saveload : MonoBehaviour
{
	// Narration heard, by playedTrack index (NarrRem).
	public bool
		line1, line2, line3, line4, line5, line6, line7, line8, line9, line10,
		line11, line12, line13, line14, line15, line16, line17, line18, line19, line20,
		line21, line22, line23, line24, line25, line26, line27, line28, line29, line30,
		line31, line32, line33, line34, line35, line36, line37, line38, line39, line40,
		line41, line42, line43, line44, line45, line46, line47, line48, line49, line50,
		line51, line52, line53, line54, line55, line56, line57, line58, line59, line60,
		line61, line62, line63, line64, line65;

	// Location names passed (DissapearOnDistance, LocalsRem).
	public bool
		local1, local2, local3, local4, local5, local6, local7, local8, local9;

	// Relics taken and placed (Gems).
	public bool
		gem1, gem2, gem3, gem4, gem5, gem6, gem7, gem8,
		gem1p, gem2p, gem3p, gem4p, gem5p, gem6p, gem7p, gem8p;

	public int
		count;

	public bool
		hasStarted;

	// Player position outside (PlayerPosition).
	public float
		ppx, ppy, ppz;

	// Play time (UpdateTime).
	public int
		secs, mins, hours;

	public virtual void Start () {
	}

	// The save file, one "name=value" line for each field above.
	string SavePath () {
		return Path.Combine(Application.persistentDataPath, "savegame.txt");
	}

	/// <summary>
	/// Gathers what the other scripts on this object hold, then writes every field to the file.
	/// </summary>
	public virtual void Save () {
		gameObject.SendMessage("UpdateScriptsNarr");
		gameObject.SendMessage("Savelines");
		gameObject.SendMessage("SendPositionToSave");
		gameObject.SendMessage("UpdateStarted");
		gameObject.SendMessage("SaveTime");

		// The placed flags live only on Gems until now.
		Gems gems = GetComponent<Gems>();
		gem1p = gems.gem1p;
		gem2p = gems.gem2p;
		gem3p = gems.gem3p;
		gem4p = gems.gem4p;
		gem5p = gems.gem5p;
		gem6p = gems.gem6p;
		gem7p = gems.gem7p;
		gem8p = gems.gem8p;

		Directory.CreateDirectory(Application.persistentDataPath);
		using (StreamWriter file = new StreamWriter(SavePath())) {
			foreach (FieldInfo field in typeof(Saveload).GetFields())
				file.WriteLine(field.Name + "=" + System.Convert.ToString(field.GetValue(this), CultureInfo.InvariantCulture));
		}
	}

	/// <summary>
	/// Reads the file back into the fields, hands them to the other scripts on this object, then
	/// starts the game level through PlayGame, as New does; that level's Start methods restore the
	/// world. With no save file nothing happens.
	/// </summary>
	public virtual void Load () {
		if (!File.Exists(SavePath())) {
			Debug.Log("No saved game");
			return;
		}

		foreach (string line in File.ReadAllLines(SavePath())) {
			FieldInfo field = typeof(Saveload).GetField(line.Substring(0, line.IndexOf('=')));
			if (field != null)
				field.SetValue(this, System.Convert.ChangeType(line.Substring(line.IndexOf('=') + 1), field.FieldType, CultureInfo.InvariantCulture));
		}

		gameObject.SendMessage("UpdateFromLoadLines");
		gameObject.SendMessage("UpdateFromLoadGems");
		gameObject.SendMessage("UpdateFromLoadLocals");
		gameObject.SendMessage("UpdatePositionFromLoad");
		gameObject.SendMessage("UpdateStartedFromLoad");
		gameObject.SendMessage("LoadTime");
		gameObject.SendMessage("PlayGame");
	}
}
