/*
 * Returns the existing component of type T on the child's GameObject, adding one first if none is
 * present.
 */
using UnityEngine;

public static class MethodExtensionForMonoBehaviourTransform
{
    public static T GetOrAddComponent<T> (this Component child) where T: Component
    {
        T result = child.GetComponent<T> ();
        if (result == null) {
            result = child.gameObject.AddComponent<T> (); 
        }
        return result; 
    }
}
