/*
 * Turns a hero object in 90-degree steps on request flags from HeroControlSc, and judges the
 * result when it falls into a hole. Start places the hero and gives it a random axis-aligned
 * orientation. Each frame, HeroMove runs any pending turn, HeroPos checks the orientation against
 * the one target pose (forward down, up along world forward), and HeroDie reacts to the outcome.
 * OnTriggerEnter on a Hole uses the latest verdict to count a point and play the clear animation,
 * or to play the fail animation and end play.
 */
using UnityEngine;

public class Stage_5_HeroControl : MonoBehaviour {
	/* 
	 * 2개의 형태가 있으며 각 형태끼리 자유롭게 체인지 하는 것이 핵심이다.
	 * 형태1을 구멍에 떨어지면 Clear, 형태2는 Fail이다.
	 * ver 0.1 : 90도씩 로테이션 실행 (완료)
	 * ver 0.2 : 형태를 룰렛처럼 생성 (완료)
	 * ver 0.3 : 부드러운 로테이션 바꿈 
	*/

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
	
	// [Object]
	public Animation  GameClearAni;
	public Animation  GameFailAni;
	public Animation  HeroChangeAni;
	public HeroDown HeroDownSc;
	public UpBtn UpBtnSc;
	public DownBtn DownBtnSc;
	public RightBtn RightBtnSc;
	public LeftBtn LeftBtnSc;
	public HeroControl HeroControlSc;


	// [Variable]
	int nClearNum; 
	/// <summary>
	/// Start Euler angles from HeroSetting, each 0, 90, 180 or 270.
	/// </summary>
	float fXAngle;
	float fYAngle;
	float fZAngle;
	bool bHeroDie;
	bool bLeftRot;
	bool bRightRot;
	bool bUpRot;
	bool bDownRot;
	float fAngle = 10f;
	/// <summary>
	/// Turn counter: starts at 10 and gains 10 per frame; a turn ends when it reaches 100.
	/// </summary>
	int nRotTime = 10;
	/// <summary>
	/// Latched true by HeroPos on the target pose; only a turn step in HeroMove clears it.
	/// </summary>
	bool bNumChange;
	/// <summary>
	/// Set on clearing; HeroMove then ignores all direction flags.
	/// </summary>
	bool bFormChangeAccess;
	bool bStageClear;
	/// <summary>
	/// Set once the clear sequence ends; nothing in this class reads it.
	/// </summary>
	public bool bNextStageAccess;


	/* [Function]
	 * void Start();
	 * void Update();
	 * void HeroMove();
	 * void HeroSetting();
	 */
	// Use this for initialization
	void Start () {
		HeroGams.transform.localPosition = new Vector3(0f, -5f, 0f);
		HeroDownSc.bRotPointAccess = true;
		// Picks one of 64 random angle triples; position is left as set above.
		HeroSetting(); 
	}
	
	// Update is called once per frame
	void Update () {
		// HeroMove can clear the latch before HeroPos re-checks the pose in the same frame, and
		// HeroDie acts on flags the trigger callback set.
		HeroMove();
		HeroPos();
		HeroDie();
	}

	//	[함수명] void HeroMove()
	//	[함수 기능] HeroMove 함수 기능은 영웅 움직이기이다.
	void HeroMove () {

		// 모두 진행 중일 때 모든 동작 정지.
		if (bHeroDie == false) 
		{
			if (bFormChangeAccess == false)
			{
				// The death branch at the end of this method sets it true instead.
				HeroDownSc.bHeroDownDie = false;
				
				// While a direction flag is set, the hero turns fAngle degrees per frame about a
				// world axis.
				if(HeroControlSc.bLeftDie == true)
				{
					HeroGams.transform.Rotate(Vector3.up, fAngle, Space.World);
					// Counter goes 20, 30, … 100 over nine frames, so nine 10-degree steps make 90
					// degrees before the flag and button lock are cleared.
					nRotTime = nRotTime + 10;
					if (nRotTime == 100)
					{ 
						HeroControlSc.bLeftDie = false; 
						HeroControlSc.bLeftBtnOverlap = false; 
						nRotTime = 10;
					}
					
					// Any turn cancels an earlier match; the pose must be reached again after it.
					if (bNumChange == true)
					{ bNumChange = false; }
				}
				if(HeroControlSc.bRightDie == true)
				{ 
					// Same nine-frame turn the other way about world up.
					HeroGams.transform.Rotate(Vector3.up, -fAngle, Space.World);
					nRotTime = nRotTime + 10;
					if (nRotTime == 100)
					{ 
						HeroControlSc.bRightDie = false; 
						HeroControlSc.bRightBtnOverlap = false; 
						nRotTime = 10;
					}
					
					if (bNumChange == true)
					{ bNumChange = false; }
				}
				if(HeroControlSc.bUpDie == true)
				{ 
					// Nine-frame turn about the world right axis.
					HeroGams.transform.Rotate(Vector3.right, fAngle, Space.World);  
					nRotTime = nRotTime + 10;
					if (nRotTime == 100)
					{ 
						HeroControlSc.bUpDie = false; 
						HeroControlSc.bUpBtnOverlap = false; 
						nRotTime = 10;
					}
					
					if (bNumChange == true) 
					{ bNumChange = false; }
				}
				if(HeroControlSc.bDownDie == true)
				{ 
					HeroGams.transform.Rotate(Vector3.right, -fAngle, Space.World);  
					nRotTime = nRotTime + 10;
					if (nRotTime == 100)
					{ 
						HeroControlSc.bDownDie = false; 
						HeroControlSc.bDownBtnOverlap = false; 
						nRotTime = 10;
					} 
					
					if (bNumChange == true) 
					{ bNumChange = false; }
				}

			}
		
		}

		// Space snaps the hero to the target pose, and is read even after death or clear.
		if (Input.GetKeyDown (KeyCode.Space)) {
			HeroGams.transform.forward = Vector3.down;
			HeroGams.transform.up = Vector3.forward;
		}

		// Repeated every frame once the hero has died.
		if (bHeroDie == true) {
			HeroDownSc.bHeroDownDie = true;
		}
	}
	
	//	[함수명] void HeroSetting()
	//	[함수 기능] HeroSetting 함수 기능은 영웅 초기화이다.
	void HeroSetting () {
		// The int overload excludes 4, so values run 0 to 3 and every switch sets its angle; e.g.
		// 2, 0, 3 gives Euler(180, 0, 270).
		int RotNum1 = Random.Range(0, 4);
		int RotNum2 = Random.Range(0, 4);
		int RotNum3 = Random.Range(0, 4);

		switch (RotNum1) 
		{ 
			case 0: fXAngle = 0; break;
			case 1: fXAngle = 90; break;
			case 2: fXAngle = 180; break;
			case 3: fXAngle = 270; break;
		}
		
		switch (RotNum2) 
		{ 
			case 0: fYAngle = 0; break;
			case 1: fYAngle = 90; break;
			case 2: fYAngle = 180; break;
			case 3: fYAngle = 270; break;
		}	
		
		switch (RotNum3) 
		{ 
			case 0: fZAngle = 0; break;
			case 1: fZAngle = 90; break;
			case 2: fZAngle = 180; break;
			case 3: fZAngle = 270; break;
		}
	
		HeroGams.transform.localRotation = Quaternion.Euler(	new Vector3 (fXAngle, fYAngle, fZAngle));
	}

	//	[함수명] void HeroPos()
	//	[함수 기능] HeroPos 함수 기능은 영웅 위치 확인한다.
	void HeroPos () {	
		// Both axes must match, so the roll about the downward forward axis also counts.
		if ((HeroGams.transform.forward == Vector3.down) && (HeroGams.transform.up == Vector3.forward)) { bNumChange = true; }
		// 1 if the pose was reached since the last turn, else 0.
		if (bNumChange == false) { nClearNum = 0; }  
		if (bNumChange == true) { nClearNum = 1; }
	}
	//	[함수명] void HeroDie()
	//	[함수 기능] HeroDie 함수 기능은 영웅 사망시 구멍일 경우 실행된다.

	public void HeroDie () {
		// Runs every frame after death, but only once the fail animation stops; StageGams needs at
		// least two entries.
		if (bHeroDie == true && GameFailAni.isPlaying == false) 
		{
			RetrySceneGams.transform.localPosition = new Vector3 (0f, 0f, 0f);
			RetryGams.transform.localPosition = new Vector3 (255f, -400f, 0f);
			GameBtnsGams.SetActive(false);
			PauseGams.SetActive(false);
			StageLabelGams.SetActive(false);
			PointLabelGams.SetActive(false);
			StageGams[0].SetActive(false);
			StageGams[1].SetActive(false);
		}

		// After a clear, waits for HeroChangeAni to stop before swapping in NextHeroGams.
		if (bStageClear == true && HeroChangeAni.isPlaying == false) 
		{
			bNextStageAccess = true;
						NextHeroGams.SetActive(true);
						HeroGams.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		// The verdict uses nClearNum as HeroPos last set it.
		if(col.tag == ("Hole")) 
		{ 
			// Turned off for both outcomes.
			HeroDownSc.bRotPointAccess = false;
			if (nClearNum == 1) 
			{ 
				// One point on the scene-wide HStageMng counter.
				MHomiLibrary.HSingletonScene<HStageMng>.I.nPoint++;
				GameClearAni.Play();
				bFormChangeAccess = true;
				bStageClear = true;
				HeroChangeAni.Play();
			}
			if (nClearNum != 1) 
			{ 
				GameFailAni.Play(); 
				// Stops HeroMove's turns; HeroDie then shows the retry screen after the animation.
				bHeroDie = true;
			} 
		}
	}
}
