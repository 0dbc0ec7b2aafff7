// Stands in for the UMJ joystick asset: plain values (no on-screen joystick here), read by SwipeControl.
using UnityEngine;

public class UMJDemo_Joystick : MonoBehaviour
{
	public Vector2 JSK_Direction;
	public float JSK_TouchForce;
}
