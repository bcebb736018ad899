/// <summary>
/// The fade shown when a location name is passed: DissapearOnDistance turns it on, or sends
/// FadeLocal to replay it.
/// </summary>
[System.Serializable]
public class fadeCamLocal : FadeCam
{
	public virtual void FadeLocal () {
		Start();
	}
}
