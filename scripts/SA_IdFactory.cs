using UnityEngine;
using System;
using System.Linq;

public class SA_IdFactory {

	private const string PP_ID_KEY = "SA_IdFactory_Key";
	// One generator for every read: a new one each read takes its seed from the clock, so two quick
	// reads would give the same string.
	private static System.Random random = new System.Random();


	/// <summary>
	/// The counter is persisted. The first read ever returns 1 and each later read adds one, so
	/// every get uses up an ID.
	/// </summary>
	public static int NextId {
		get {


			int id = 1;

			if(PlayerPrefs.HasKey(PP_ID_KEY)) {
				id = PlayerPrefs.GetInt(PP_ID_KEY);
				id ++;
			} 

			PlayerPrefs.SetInt(PP_ID_KEY, id);

			return id;
		}
	}

	/// <summary>
	/// Eight characters drawn from A-Z and 0-9.
	/// </summary>
	public static string RandomString {
		get {
			string _chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			string randomString = new string(Enumerable.Repeat(_chars, 8)
				.Select(s => s[random.Next(s.Length)]).ToArray());

			return randomString;
		}
	}

}
