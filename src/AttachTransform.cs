/*
 * Makes this object copy the target's world position, rotation and local scale, once in Awake and
 * again every frame.
 */
using UnityEngine;

public class AttachTransform : MonoBehaviour 
{
	[SerializeField] private GameObject target;
	
	Transform thisTransform;

	void Awake () 
	{
		thisTransform = this.transform;
		thisTransform.position = this.target.transform.position;
		thisTransform.rotation = this.target.transform.rotation;
		thisTransform.localScale = this.target.transform.localScale;
	}
	
	void Start () 
	{
	}
	/// <summary>
	/// Copying again each frame keeps this object following the target as it moves.
	/// </summary>
	void Update () 
	{
		thisTransform.position = this.target.transform.position;
		thisTransform.rotation = this.target.transform.rotation;
		thisTransform.localScale = this.target.transform.localScale;
	}
}
