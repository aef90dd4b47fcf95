/*
 * Lazily creates one shared T with its parameterless constructor the first time Instance is read.
 */
using UnityEngine;


public abstract class SA_NonMonoSingleton<T> where T: SA_NonMonoSingleton<T>, new() {
	
	protected SA_NonMonoSingleton() { }             // protect constructor
	private static T _Instance;

	public static T Instance {
		get {
			if (_Instance == null) {
				_Instance = new T();
			}
			
			return _Instance;
		}
	}
}
