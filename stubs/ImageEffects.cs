// Stand-in for the camera image effects (Unity's standard image effects and the TV filter
// plug-in): behaviours that are switched on and off. Nothing is rendered.
using UnityEngine;

public class Bloom : MonoBehaviour
{
}

public class BloomAndLensFlares : MonoBehaviour
{
}

public class SunShafts : MonoBehaviour
{
}

public class ScreenOverlay : MonoBehaviour
{
}

public class FrostEffect : MonoBehaviour
{
    public float FrostAmount;
}

public class TvFilters_TV_Artefact : MonoBehaviour
{
}

public class TvFilters_TV_Videoflip : MonoBehaviour
{
}
