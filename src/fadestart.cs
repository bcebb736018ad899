/// <summary>
/// The fade in from full cover as the game level starts; UpdateStarted turns it off for a
/// returning player.
/// </summary>
[System.Serializable]
public class fadestart : FadeCam
{
}
