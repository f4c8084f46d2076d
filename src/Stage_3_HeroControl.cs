/*
 * Runs one stage's hero from a random right-angle start through player-driven 90-degree turns to a
 * pass or fail at the hole. HeroControlSc raises direction flags, HeroMove turns the hero 10
 * degrees per frame until the turn completes, and HeroPos records in nClearNum whether forward/up
 * matches an accepted pair. On a "Hole" trigger that value chooses between scoring with the clear
 * animations and playing the fail animation. HeroDie then swaps in NextHeroGams or shows the retry
 * layout after the animation ends. HeroDown moves the hero and is stopped or resumed through
 * bHeroDownDie.
 */
using UnityEngine;
using MHomiLibrary;

public class Stage_3_HeroControl : MonoBehaviour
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
	/// Set to 1 while the orientation matches and 0 otherwise; it decides the outcome at the hole.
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
	/// Latched by HeroPos on a match and cleared on any frame that rotates.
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
	
	/// <summary>
	/// Counts the steps of the current turn for all directions together; it starts at 10 and rises
	/// by 10 per rotating frame.
	/// </summary>
	private int nRotTime = 10;
	private float fAngle = 10;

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
			// Rewritten every frame while control is allowed, so HeroDown keeps translating the
			// hero.
			HeroDownSc.bHeroDownDie = false;
			
			if(HeroControlSc.bLeftDie == true)
			{
				HeroGams.transform.Rotate(Vector3.up, fAngle);
				nRotTime += 10;
				
				// Ten to 100 in steps of 10 is nine frames, so each request turns 9 × 10 = 90
				// degrees before the flags clear.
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

		// Outside the alive check, so Space still works after death or clearing. It sets forward
		// to down, then up to forward, matching the first pair HeroPos tests. The up assignment
		// rotates from the up left by the forward assignment.
		if(Input.GetKeyDown(KeyCode.Space))
		{
			this.HeroGams.transform.forward = Vector3.down;
			this.HeroGams.transform.up = Vector3.forward;
		}

		if(bHeroDie == true)
		{
			HeroDownSc.bHeroDownDie = true;
		}
	}
	
	void HeroSetting()
	{
		// Random.Range excludes its integer upper bound, so each axis is one of 0, 90, 180 or 270:
		// 64 starting rotations.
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
		// This stage accepts forward down or forward up, each with up forward. Unity's Vector3
		// equality tolerates small float drift from repeated turns.
		if(this.HeroGams.transform.forward == Vector3.down && this.HeroGams.transform.up == Vector3.forward)
		{
			bNumChange = true;
		}
		
		if(this.HeroGams.transform.forward == Vector3.up && this.HeroGams.transform.up == Vector3.forward)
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
			// Waits for GameFailAni to stop before showing the retry layout. StageGams needs two
			// or more entries.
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
			// Once HeroChangeAni finishes, this swaps in the next hero; it repeats on every later
			// frame.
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
			// Any hole contact turns this off, whatever the outcome.
			HeroDownSc.bRotPointAccess = false;
			if(nClearNum == 1)
			{
				HSingletonScene<HStageMng>.I.nPoint += 1;
				GameClearAni.Play();
				// Stops rotation input. bHeroDownDie is then left as HeroMove last wrote it.
				bFormChangeAccess = true;
				bStageClear = true;
				HeroChangeAni.Play();
			}
			else if(nClearNum != 1)
			{
				GameFailAni.Play();
				bHeroDie = true;
			}
		}
	}
}
