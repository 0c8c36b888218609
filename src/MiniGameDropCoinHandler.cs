// Stand-in: the coin-drop mini game is not in the first commit. This keeps the sum that it is given and
// whether it has started.
using UnityEngine;

public class MiniGameDropCoinHandler : MonoBehaviour
{
	public int sum;
	public bool started;

	public void Init(int sum) { this.sum = sum; }
	public void Go() { started = true; }
}
