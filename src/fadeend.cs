/// <summary>
/// The fade to full cover at the ending; TriggerEnd turns it on.
/// </summary>
[System.Serializable]
public class fadeend : FadeCam
{
	public fadeend()
	{
		from = 0f;
		to = 1f;
	}
}
