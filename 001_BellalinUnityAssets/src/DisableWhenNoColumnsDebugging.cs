/*
 * Deactivates its own GameObject as soon as the component starts.
 */
using UnityEngine;

public class DisableWhenNoColumnsDebugging : MonoBehaviour
{
	private void Start()
	{
		this.gameObject.SetActive(false);
	}
}
