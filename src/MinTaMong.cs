/*
 * Runs the MinTaMong part of the descent. Once HoleDownGams rises to local y 5, it swaps in
 * NextHeroGams. A "Girl" trigger stops HeroDown's movement and shows the retry UI.
 */
using UnityEngine;
using MHomiLibrary;

public class MinTaMong : MonoBehaviour
{
	public GameObject MinTaMongGams;
	public GameObject NextHeroGams;
	public GameObject HoleDownGams;
	public GameObject RetrySceneGams;
	public GameObject GameBtnsGams;

	public GameObject[] GameUIGams;
	public GameObject ResultRetryGams;
	public GameObject OutroSceneBtnGams;
	public GameObject HeroFallingEffectGams;

	public HeroDown HeroDownSc;

	public bool bAniDie;
	public bool bMinTaMongDie;

	// Use this for initialization
	void Start()
	{
		// The looping track plays only when nSound_On_Off is 0.
		if(HMng.I.nSound_On_Off == 0)
		{
			HSingleton<MGameSoundMng>.I.Play("Pushing Onwards", true, true);
		}

		MinTaMongGams.transform.localPosition = new Vector3(0, -5, 0);
	}
	
	// Update is called once per frame
	void Update()
	{
		if(HoleDownGams.transform.localPosition.y >= 5 && !bMinTaMongDie)
		{
			NextHeroGams.SetActive(true);
			MinTaMongGams.SetActive(false);

			// This latch makes the swap run once, even though y stays at or above 5 on later
			// frames.
			bMinTaMongDie = true;
			HeroDownSc.bRotPointAccess = true;

			HSingletonScene<HStageMng>.I.nRotate = 0;
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Girl")
		{
			// Setting this stops HeroDown's Update from translating HeroSpaceGams.
			HeroDownSc.bHeroDownDie = true;

			// UI Change
			RetrySceneGams.transform.localPosition = Vector3.zero;
			GameBtnsGams.SetActive(false);
			GameUIGams[0].SetActive(false);
			GameUIGams[1].SetActive(false);
			ResultRetryGams.SetActive(true);
			OutroSceneBtnGams.SetActive(true);

			HeroFallingEffectGams.SetActive(false);
		}
	}
}
