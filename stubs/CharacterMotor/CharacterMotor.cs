// Stand-in for CharacterMotor, Unity's own character asset (not that asset): it keeps the move and
// jump input that FPSInputController hands it, and moves nothing.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection;
	public bool inputJump;
}
