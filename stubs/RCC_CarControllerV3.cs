// Plain stand-in for the car controller (RCC_CarControllerV3). No vehicle physics here: the host
// sets the speed.
public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour
{
    /// <summary>In km/h.</summary>
    public float speed;
}
