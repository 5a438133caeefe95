using UnityEngine;

public static class TransformExtension
{
	/// Finds a child by recursively looking at the passed transform and all its descendants.
	public static Transform FindChildByRecursive(this Transform aParent, string aName)
	{
		// Direct children are checked first, so a shallow match wins over deeper ones.
		Transform result = aParent.Find(aName);
		if (result != null)
			return result;
		foreach(Transform child in aParent)
		{
			result = child.FindChildByRecursive(aName);
			if (result != null)
				return result;
		}
		// Null when no descendant has the name.
		return null;
	}
	
}
