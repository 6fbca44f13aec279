// Stand-in for the car controller package the game drives: no physics, only the engine switch the scripts call.
using UnityEngine;

/// <summary>
/// The player's car; its engine can be stopped and started.
/// </summary>
public class RCCCarControllerV2 : MonoBehaviour
{
	public bool engineRunning = true;

	/// <summary>
	/// 0 stops the engine; any other value starts it.
	/// </summary>
	public void KillOrStartEngine(int state)
	{
		engineRunning = state != 0;
	}
}
