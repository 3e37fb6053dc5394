// Stand-in for the standard-asset script CombineChildren, which merges the children's meshes for
// the renderer. There is no renderer here, so it does nothing.
using UnityEngine;

public class CombineChildren : MonoBehaviour
{
}
