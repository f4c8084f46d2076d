using UnityEngine;

/// <summary>
/// Scrolls an NGUI texture by moving its UV rect vertically each frame.
/// </summary>
public class BackGroundScrollUITexture : MonoBehaviour
{
    public UITexture backGround;
    public float scrollSpeed;
    Rect UVOffset;

	// Use this for initialization
	void Start ()
    {
        UVOffset.x = 0;
        UVOffset.y = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Reading uvRect back each frame keeps its width and height, so only y advances.
        UVOffset = backGround.uvRect;        
        UVOffset.y += Time.deltaTime * scrollSpeed;
        backGround.uvRect = UVOffset;
    }
}
