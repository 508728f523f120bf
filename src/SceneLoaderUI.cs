/*
 * Draws a GUI box whose two buttons each load one of two demo scenes by name.
 */
using UnityEngine;

public class SceneLoaderUI : MonoBehaviour {
	

	void OnGUI() {
		GUI.Box(new Rect(10,10,100,90), "Change Scene");
		
		if(GUI.Button(new Rect(20,40,80,20), "Scene 1")){
			Application.LoadLevel("DemoScene1");
		}
		if(GUI.Button(new Rect(20,70,80,20), "Scene 2")){
			Application.LoadLevel("DemoScene2");
		}
	}

}
