// Stand-ins for the camera scripts of the Realistic Car Controller asset: the scripts use only enabled.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
}

public class RCCCamManager : MonoBehaviour
{
}
