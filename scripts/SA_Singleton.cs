/*
 * Component singleton base. Instance returns a T found in the scene, or else creates a GameObject
 * named after the type and adds T to it. Once an instance is destroyed or the application quits, a
 * static flag makes Instance return null from then on.
 */
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	
	private static T _instance;
	private static bool applicationIsQuitting = false;
	
	[System.Obsolete("instance is deprectaed, plase use Instance instaed")]
	public static T instance {
		get {
			return Instance;
		}
	}
	
	
	public static T Instance {
		get {
				
				
		if(applicationIsQuitting) {
			return null;
		}
				
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(T)) as T;
				if(_instance == null) {
					GameObject go = new GameObject();
					_instance = go.AddComponent<T>();
					_instance.gameObject.name = _instance.GetType().Name;


				}
				
			} 

			return _instance;
		}
	}


	public static bool HasInstance {
		get {
			// This only reports whether an instance is cached; it never searches the scene.
			return !IsDestroyed;
		}
	}

	public static bool IsDestroyed {
		get  {
			if(_instance == null) {
				return true;
			} else {
				return false;
			}
		}
	}



	protected virtual void OnDestroy() {
		_instance  = null;
		// The flag is never cleared, so destroying the singleton for any reason stops Instance
		// from creating a new one.
		applicationIsQuitting = true;
	}
	
	protected virtual void OnApplicationQuit() {
		_instance  = null;
		applicationIsQuitting = true;
	}
}
