using UnityEngine;

//!< 게임씬으로 가는 버튼
public class HGameSceneBtn : MonoBehaviour
{
    /// <summary>
    /// Loads by build index, so reordering build scenes changes the target.
    /// </summary>
    public void OnClick()
    {
        Application.LoadLevel(2);
    }
}
