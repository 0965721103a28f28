/*
 * Holds one static render texture that all code shares; it is not serialized.
 */
using UnityEngine;

[System.Serializable]
public class SnapshotHolder {
	[System.NonSerialized]
	static
	public	RenderTexture	snapshot;
}
