/*
 * Captures the full screen into an RGB24 texture and hands it to OnScreenshotReady. GetScreenshot
 * runs the capture as a coroutine on the singleton component.
 */
using UnityEngine;
using System;
using System.Collections;
public class SA_ScreenShotMaker : SA_Singleton<SA_ScreenShotMaker> {


	//--------------------------------------
	//  ACTIONS
	//--------------------------------------
	
	
	public Action<Texture2D> OnScreenshotReady;
	
	

	public void GetScreenshot() {
		StartCoroutine(SaveScreenshot());
	}
	
	
	
	private IEnumerator SaveScreenshot() {

		// ReadPixels runs after the frame finishes rendering, so it copies the completed frame.
		// With no listener attached, the texture is simply dropped.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		if(OnScreenshotReady != null) {
			OnScreenshotReady(tex);
		}
	}
}
