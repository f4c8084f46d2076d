using UnityEngine;

/// <summary>
/// Moves HeroSpaceGams upward every frame until bHeroDownDie is set by a hero control or by
/// MinTaMong.
/// </summary>
public class HeroDown : MonoBehaviour
{
	public GameObject HeroSpaceGams;

	public bool bHeroDownDie;
	public bool bRotPointAccess;

	public float fHeroSpeed = 0.05f;

	// Use this for initialization
	void Start()
	{

	}
	
	// Update is called once per frame
	void Update()
	{
		if(!bHeroDownDie)
		{
			// fHeroSpeed is in units per second because it is scaled by Time.deltaTime, so at 0.05
			// the space rises 0.05 units each second whatever the frame rate.
			HeroSpaceGams.transform.Translate(Vector3.up * fHeroSpeed * Time.deltaTime);
		}

		// The S key lowers the speed to 0.03 and nothing shown here raises it again.
		if(Input.GetKeyDown(KeyCode.S))
		{
			fHeroSpeed = 0.03f;
		}
	}
}
