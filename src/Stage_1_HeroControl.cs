/*
 * Drives one stage's hero: it starts at a random right-angle orientation and turns in 10-degree
 * steps whenever HeroControlSc raises a direction flag. On touching a "Hole" trigger it either
 * scores and hands over to NextHeroGams or fails to the retry layout. Update calls HeroMove, then
 * HeroPos, then HeroDie, so the orientation check sees the rotation made in the same frame.
 * HeroPos turns a match against two forward/up pairs into nClearNum, which the trigger reads. The
 * downward travel itself belongs to HeroDown, which this class keeps going or stops through
 * bHeroDownDie.
 */
using UnityEngine;
using MHomiLibrary;

public class Stage_1_HeroControl : MonoBehaviour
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
	/// Set to 1 when the current orientation matches a target pair and to 0 otherwise; only
	/// OnTriggerEnter reads it.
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
	/// HeroPos sets this on a match and any rotating frame clears it, so a match holds until the
	/// hero turns again.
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
	/// One step counter shared by all four directions; it starts at 10 and gains 10 on each
	/// rotating frame.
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
			// Re-asserted every frame while control is allowed, so HeroDown keeps moving the hero.
			HeroDownSc.bHeroDownDie = false;

			if(HeroControlSc.bLeftDie == true)
			{
				HeroGams.transform.Rotate(Vector3.up, fAngle);
				nRotTime += 10;

				// Starting from 10, nine frames reach 100, so one request turns the hero 9 × 10 =
				// 90 degrees before its flags are cleared and the counter resets.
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

			if(Input.GetKeyDown(KeyCode.Space))
			{
				// Sets forward to down and then up to back, the first pair HeroPos accepts. The up
				// assignment rotates from whatever up the forward assignment left.
				this.HeroGams.transform.forward = Vector3.down;
				this.HeroGams.transform.up = Vector3.back;
			}
		}

		if(bHeroDie == true)
		{
			HeroDownSc.bHeroDownDie = true;
		}
	}

	void HeroSetting()
	{
		// The integer Random.Range excludes 4, so each axis gets 0, 90, 180 or 270, giving 64
		// possible starting rotations.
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
		// Unity's Vector3 equality allows a tiny tolerance, so orientations reached through many
		// 10-degree steps still compare equal despite float drift.
		if(this.HeroGams.transform.forward == Vector3.down && this.HeroGams.transform.up == Vector3.back)
		{
			bNumChange = true;
		}

		if(this.HeroGams.transform.forward == Vector3.up && this.HeroGams.transform.up == Vector3.back)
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
			// The retry layout waits until the fail animation has stopped. StageGams needs at
			// least two entries.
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
			// The hero swap waits for HeroChangeAni to finish, and these assignments repeat
			// harmlessly on every later frame.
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
			// Entering any hole, whether the stage passes or fails, turns bRotPointAccess off.
			HeroDownSc.bRotPointAccess = false;
			if(nClearNum == 1)
			{
				HSingletonScene<HStageMng>.I.nPoint += 1;

				GameClearAni.Play();
				HeroChangeAni.Play();
				// Blocks further rotation input. HeroMove then leaves bHeroDownDie at whatever
				// value it last had.
				bFormChangeAccess = true;
				bStageClear = true;
			}
			if(nClearNum != 1)
			{
				bHeroDie = true;
				GameFailAni.Play();
			}
		}
	}
}
