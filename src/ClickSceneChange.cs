using UnityEngine;

/// <summary>
/// Prologue advances one panel per tap: steps 0 to 3 reveal Scene_1 to Scene_4, step 4 waits for a
/// final tap.
/// </summary>
public class ClickSceneChange : MonoBehaviour
{
    public GameObject Scene_1;
    public GameObject Scene_2;
    public GameObject Scene_3;
    public GameObject Scene_4;

    public GameObject EndTweenGams;

    public GameObject SkipBtn;

    public int nSceneMng;
    /// <summary>
    /// Set on press, cleared on release, so one held tap advances only one step.
    /// </summary>
    public bool bSceneDie;

    public bool bMenuSceneDie;

    void Start()
    {

    }

    /// <summary>
    /// Blocks run in sequence within one frame; the bSceneDie latch stops the next block firing off
    /// the same press.
    /// </summary>
    void Update()
    {
        // 프롤로그 씬 출력 순서
        if( nSceneMng == 0 )
        {
            // 버튼을 누르면서 && 현재 실행이 끝났으면
            if( Input.GetMouseButtonDown( 0 ) && bSceneDie == false )
            {
                // 해당 씬 보여준다
                Scene_1.SetActive( true );
                // 이제 실행이 끝나지 않았다.
                bSceneDie = true;
                // 씬 순서 번호 증가
                nSceneMng++;

                // 스킵버튼 꺼준다
                SkipBtn.SetActive( false );
            }

            // 버튼을 떼었으면(실행중일때 수행)
            if( Input.GetMouseButtonUp( 0 ) && bSceneDie == true )
            {
                // 실행을 끝낸다
                bSceneDie = false;
            }
        }

        // The skip button is already hidden by the first tap.
        if( nSceneMng == 1 )
        {
            // 버튼을 누르면서 && 현재 실행이 끝났으면
            if( Input.GetMouseButtonDown( 0 ) && bSceneDie == false )
            {
                // 해당 씬 보여준다
                Scene_2.SetActive( true );
                // 이제 실행이 끝나지 않았다.
                bSceneDie = true;
                // 씬 순서 번호 증가
                nSceneMng++;
            }

            // 버튼을 떼었으면(실행중일때 수행)
            if( Input.GetMouseButtonUp( 0 ) && bSceneDie == true )
            {
                // 실행을 끝낸다
                bSceneDie = false;
            }
        }

        if( nSceneMng == 2 )
        {
            // 버튼을 누르면서 && 현재 실행이 끝났으면
            if( Input.GetMouseButtonDown( 0 ) && bSceneDie == false )
            {
                // 해당 씬 보여준다
                Scene_3.SetActive( true );
                // 이제 실행이 끝나지 않았다.
                bSceneDie = true;
                // 씬 순서 번호 증가
                nSceneMng++;
            }

            // 버튼을 떼었으면(실행중일때 수행)
            if( Input.GetMouseButtonUp( 0 ) && bSceneDie == true )
            {
                // 실행을 끝낸다
                bSceneDie = false;
            }
        }

        if( nSceneMng == 3 )
        {
            // 버튼을 누르면서 && 현재 실행이 끝났으면
            if( Input.GetMouseButtonDown( 0 ) && bSceneDie == false )
            {
                // 해당 씬 보여준다
                Scene_4.SetActive( true );
                // 이제 실행이 끝나지 않았다.
                bSceneDie = true;
                // 씬 순서 번호 증가
                nSceneMng++;
            }

            // 버튼을 떼었으면(실행중일때 수행)
            if( Input.GetMouseButtonUp( 0 ) && bSceneDie == true )
            {
                // 실행을 끝낸다
                bSceneDie = false;
            }
        }

        // The release of the tap that showed Scene_4 arms this step, so that same tap cannot end
        // the prologue.
        if( nSceneMng == 4 )
        {
            if( Input.GetMouseButtonUp( 0 ) )
            {
                bMenuSceneDie = true;
            }
            // Only a fresh press after that release activates the end object.
            if( Input.GetMouseButtonDown( 0 ) && bMenuSceneDie == true )
            {
                EndTweenGams.SetActive( true );
            }
        }
    }
}
