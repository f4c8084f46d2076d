using UnityEngine;

//! 타이틀씬에서 플레이버튼 누렀을 시
public class PlayBtn : MonoBehaviour
{
    public TweenAlpha PlayBtnTween;
    public TweenAlpha SettingTween;
    public GameObject StartBlackGams;

    public TweenAlpha UIsTween;

    /// <summary>
    /// Enabling the TweenAlpha components starts the fades; the black overlay appears at once.
    /// </summary>
    public void Play()
    {
        PlayBtnTween.enabled = true;
        SettingTween.enabled = true;

        StartBlackGams.SetActive( true );

        // 뒷배경 살짝 검붉은색으로 바뀌는 트윈
        UIsTween.enabled = true;
    }
}
