using UnityEngine;

/// <summary>
/// The singleton that Global derives from: SA_Singleton, whose object is also kept across scene
/// loads, so Global and its state outlive a change of scene.
/// </summary>
public abstract class Singleton<T> : SA_Singleton<T> where T : MonoBehaviour {

	protected virtual void Awake() {
		DontDestroyOnLoad(gameObject);
	}
}
