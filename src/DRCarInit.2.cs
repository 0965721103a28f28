using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public partial class DRCarInit : MonoBehaviour
{
	/// <summary>
	/// This is an empty hook that does no work.
	/// </summary>
	public virtual void  Main (){}
}
