// Stands in for 2D Toolkit's sprite collection type (named by src/tk2dRuntime); the scripts only name it.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}
