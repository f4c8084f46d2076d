/*
 * Controls the hero on this stage. It randomizes the hero's starting orientation, applies
 * 10-degree turns requested through HeroControlSc's direction flags, and on a "Hole" trigger
 * decides pass or fail from the orientation at that moment. Each frame HeroMove rotates, HeroPos
 * compares forward/up against two accepted pairs and stores the result in nClearNum, and HeroDie
 * switches to the retry layout or the next hero once the relevant animation ends. The downward
 * movement is done by HeroDown and is gated here through bHeroDownDie.
 */
using UnityEngine;
using MHomiLibrary;

public class Stage_2_HeroControl : MonoBehaviour
{
	public GameObject HeroDownGams;
	public GameObject HeroGams;
	
	public GameObject RetryGams;
	public GameObject GameBtnsGams;
	public GameObject PauseGams;
	public GameObject RetrySceneGams;
	public GameObject StageLabelGams;
	public GameObject PointLabelGams;
	
	public GameObject UpBtnGams;
	public GameObject DownBtnGams;
	public GameObject LeftBtnGams;
	public GameObject RightBtnGams;
	
	public GameObject NextHeroGams;
	
	public GameObject[] StageGams;
	
	public Animation GameClearAni;
	public Animation GameFailAni;
	public Animation HeroChangeAni;
	
	/// <summary>
	/// Holds 1 while the orientation matches an accepted pair and 0 otherwise; the hole trigger
	/// reads it.
	/// </summary>
	private int nClearNum;
	private float fXAngle;
	private float fYAngle;
	private float fZAngle;
	
	private bool bHeroDie;
	private bool bLeftRot;
	private bool bRightRot;
	private bool bUpRot;
	private bool bDownRot;
	
	/// <summary>
	/// Stays true after a match until the next rotating frame clears it.
	/// </summary>
	private bool bNumChange; 
	private bool bFormChangeAccess;
	
	private bool bStageClear;
	public bool bNextStageAccess;
	
	public HeroDown HeroDownSc;
	public UpBtn UpBtnSc;
	public DownBtn DownBtnSc;
	public RightBtn RightBtnSc;
	public LeftBtn LeftBtnSc;
	
	public HeroControl HeroControlSc;

	private float fAngle = 10;
	/// <summary>
	/// A single counter shared by every direction, starting at 10 and rising by 10 per rotating
	/// frame.
	/// </summary>
	private int nRotTime = 10;
	
	// Use this for initialization
	void Start()
	{
		HeroGams.transform.localPosition = new Vector3(0, -5, 0);
		HeroDownSc.bRotPointAccess = true;
		
		HeroSetting();
	}
	
	// Update is called once per frame
	void Update()
	{
		HeroMove ();
		HeroPos ();
		HeroDie();
	}
	
	void HeroMove()
	{
		if(!bHeroDie && !bFormChangeAccess)
		{
			// While the hero is alive and not clearing, this is written false each frame so
			// HeroDown keeps moving it.
			HeroDownSc.bHeroDownDie = false;

			if(HeroControlSc.bLeftDie == true)
			{	
				HeroGams.transform.Rotate(Vector3.up, fAngle);
				nRotTime += 10;

				// From 10 it takes nine frames to reach 100, which is 9 × 10 = 90 degrees per
				// request; then the flags and the counter reset.
				if(nRotTime == 100)
				{
					HeroControlSc.bLeftDie = false;
					HeroControlSc.bLeftBtnOverlap = false;
					
					nRotTime = 10;
				}
				
				if(bNumChange == true)
				{
					bNumChange = false;
				}
			}
			
			if(HeroControlSc.bRightDie == true)
			{
				HeroGams.transform.Rotate(Vector3.up, -fAngle);
				nRotTime += 10;
				
				if(nRotTime == 100)
				{
					HeroControlSc.bRightDie = false;
					HeroControlSc.bRightBtnOverlap = false;
					
					nRotTime = 10;
				}
				
				if(bNumChange == true)
				{
					bNumChange = false;
				}
			}
			
			if(HeroControlSc.bUpDie == true)
			{
				HeroGams.transform.Rotate(Vector3.right, fAngle);
				nRotTime += 10;
				
				if(nRotTime == 100)
				{
					HeroControlSc.bUpDie = false;
					HeroControlSc.bUpBtnOverlap = false;
					
					nRotTime = 10;
				}
				
				if(bNumChange == true)
				{
					bNumChange = false;
				}
			}
			
			if(HeroControlSc.bDownDie == true)
			{
				HeroGams.transform.Rotate(Vector3.right, -fAngle);
				nRotTime += 10;
				
				if(nRotTime == 100)
				{
					HeroControlSc.bDownDie = false;
					HeroControlSc.bDownBtnOverlap = false;
					
					nRotTime = 10;
				}
				
				if(bNumChange == true)
				{
					bNumChange = false;
				}
			}
		}
		
		// Sits outside the alive check, so Space re-orients the hero even after death or clearing.
		// It sets an absolute world rotation rather than a forward/up pair.
		if(Input.GetKeyDown(KeyCode.Space))
		{
			this.HeroGams.transform.rotation = Quaternion.Euler(new Vector3(-90, 0, 90));
		}
		
		if(bHeroDie == true)
		{
			HeroDownSc.bHeroDownDie = true;
		}
	}
	
	void HeroSetting()
	{
		// Each integer draw is 0 to 3 because 4 is excluded, mapping to 0, 90, 180 or 270 degrees
		// per axis: 64 possible starts.
		int XAngle = Random.Range (0, 4);
		int YAngle = Random.Range (0, 4);
		int ZAngle = Random.Range (0, 4);
		
		switch (XAngle)
		{
		case(0):
			fXAngle = 0;
			break;
			
		case(1):
			fXAngle = 90;
			break;
			
		case(2):
			fXAngle = 180;
			break;
			
		case(3):
			fXAngle = 270;
			break;
		}
		
		switch (YAngle)
		{
		case(0):
			fYAngle = 0;
			break;
			
		case(1):
			fYAngle = 90;
			break;
			
		case(2):
			fYAngle = 180;
			break;
			
		case(3):
			fYAngle = 270;
			break;
		}
		
		switch (ZAngle) 
		{
		case(0):
			fZAngle = 0;
			break;
			
		case(1):
			fZAngle = 90;
			break;
			
		case(2):
			fZAngle = 180;
			break;
			
		case(3):
			fZAngle = 270;
			break;
		}
		
		HeroGams.transform.localRotation = Quaternion.Euler(new Vector3(fXAngle, fYAngle, fZAngle));
	}
	
	void HeroPos()
	{
		// This stage accepts forward up with up left, or forward down with up right. Unity's
		// Vector3 equality tolerates tiny float error left by repeated rotations.
		if(this.HeroGams.transform.forward == Vector3.up && this.HeroGams.transform.up == Vector3.left)
		{
			bNumChange = true;
		}
		
		if(this.HeroGams.transform.forward == Vector3.down && this.HeroGams.transform.up == Vector3.right)
		{
			bNumChange = true;
		}

		if(bNumChange == false)
		{
			nClearNum = 0;
		}
		else if(bNumChange == true)
		{
			nClearNum = 1;
		}
	}
	
	public void HeroDie()
	{
		if(bHeroDie == true)
		{
			// Swaps to the retry layout only after GameFailAni stops. StageGams must hold at least
			// two objects.
			if(GameFailAni.isPlaying == false)
			{
				RetrySceneGams.transform.localPosition = Vector3.zero;
				RetryGams.transform.localPosition = new Vector3(255, -400, 0);
				GameBtnsGams.SetActive(false);
				PauseGams.SetActive(false);
				StageLabelGams.SetActive(false);
				PointLabelGams.SetActive(false);
				StageGams[0].SetActive(false);
				StageGams[1].SetActive(false);
			}
		}
		
		if(bStageClear == true)
		{
			// The next hero appears only once HeroChangeAni has finished. HeroDie keeps reapplying
			// these settings on later frames.
			if(HeroChangeAni.isPlaying == false)
			{
				bNextStageAccess = true;
				NextHeroGams.SetActive(true);
				HeroGams.SetActive(false);
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Hole")
		{
			// This is cleared on any hole entry, whether the stage passes or fails.
			HeroDownSc.bRotPointAccess = false;
			if(nClearNum == 1)
			{
				HSingletonScene<HStageMng>.I.nPoint += 1;
				GameClearAni.Play();
				// This freezes rotation input. From then on HeroMove no longer writes
				// bHeroDownDie.
				bFormChangeAccess = true;
				bStageClear = true;
				HeroChangeAni.Play();
			}
			if(nClearNum != 1)
			{
				GameFailAni.Play();
				bHeroDie = true;
			}
		}
	}
}
