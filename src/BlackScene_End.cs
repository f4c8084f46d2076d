using UnityEngine;

//! 페이드아웃이 끝난 후 타이틀씬으로 이동하기 위한 함수
public class BlackScene_End : MonoBehaviour
{
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	/// <summary>
	/// Loads by scene name, so renaming that scene breaks this.
	/// </summary>
	public void End()
	{
		Application.LoadLevel( "2_Menuscene" );
	}
}
