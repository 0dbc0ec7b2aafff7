using UnityEngine;

/// <summary>
/// The non striker at the bowler's end (its object carries the Collider and CharacterController the match turns off).
/// </summary>
public class Runner : MonoBehaviour
{
	public static Runner SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}
}
