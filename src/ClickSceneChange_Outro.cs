/*
 * Plays an outro one click at a time: in steps 0 to 2, each mouse press shows the next of three
 * scene objects, and a later press in step 3 loads the menu level. nSceneMng holds the step.
 * bSceneDie blocks any further advance until the button is released.
 */
using UnityEngine;

public class ClickSceneChange_Outro : MonoBehaviour {
	public GameObject Scene_1 ;
	public GameObject Scene_2 ;
	public GameObject Scene_3 ;
	public GameObject SkipBtn ;
	
	public int nSceneMng ;
	public bool bSceneDie ;
	public bool bMenuSceneDie ;
	// Use this for initialization
	void Start () {
		MHomiLibrary.HSingleton<MHomiLibrary.MGameSoundMng>.I.Stop(true);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (nSceneMng == 0) 
		{
			if (Input.GetMouseButtonDown (0) && bSceneDie == false) 
			{
				Scene_1.SetActive (true);
				// Needed because the next step's block runs in this same frame, sees the same
				// button press and would advance again.
				bSceneDie = true;
				nSceneMng = nSceneMng + 1;
				SkipBtn.SetActive (false);
			}
			
			if (Input.GetMouseButtonUp (0) && bSceneDie == true) 
			{
				bSceneDie = false;
			}
		}
		
		if (nSceneMng == 1) 
		{
			
			if (Input.GetMouseButtonDown (0) && bSceneDie == false) 
			{
				Scene_2.SetActive (true);
				bSceneDie = true;
				nSceneMng = nSceneMng + 1;
			}
			
			if (Input.GetMouseButtonUp (0) && bSceneDie == true) 
			{
				bSceneDie = false;
			}
		}
		
		if (nSceneMng == 2) 
		{
			
			if (Input.GetMouseButtonDown (0) && bSceneDie == false) 
			{
				Scene_3.SetActive (true);
				bSceneDie = true;
				nSceneMng = nSceneMng + 1;
			}
			
			if (Input.GetMouseButtonUp (0) && bSceneDie == true) 
			{
				bSceneDie = false;
			}
		}
		if (nSceneMng == 3) 
		{
			if (Input.GetMouseButtonUp (0)) 
			{
				// The menu loads only on a press after a release, so the click that showed Scene_3
				// cannot load it in the same frame.
				bMenuSceneDie = true;
			}
			
			if (Input.GetMouseButtonDown (0) && bMenuSceneDie == true) 
			{
				Application.LoadLevel("2_Menuscene");
			}
		}
	}
}
