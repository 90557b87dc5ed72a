/*
 * Switches on every direct child once, when the component starts.
 */
using UnityEngine;

public class ActivateChildrenAtStart : MonoBehaviour
{

	private void Start()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.SetActive(true);
		}
	}
}
