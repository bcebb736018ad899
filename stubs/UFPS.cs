// Stand-in for UFPS, the first-person controller plug-in: the controller and camera components,
// with the settings that the scripts switch and set. Nothing moves: the host places the player.
using UnityEngine;

public class vp_FPController : MonoBehaviour
{
    public float MotorAcceleration = 0.1f;
    public float MotorBackwardsSpeed = 0.65f;
    public float PhysicsGravityModifier = 0.2f;
    public float MotorJumpForce = 0.11f;
}

public class vp_FPCamera : MonoBehaviour
{
    public float RenderingFieldOfView = 60;
}
