using UnityEngine;

/// <summary>
/// Scrolls a mesh background by moving the texture offset upward at ScrollSpeed units per second.
/// </summary>
public class BackGroundScrol : MonoBehaviour {

    public HeroDown HeroDownSc;

    Vector2 OffsetVec2;

    float Offset;

    public MeshRenderer backGround;

    public float ScrollSpeed = 0.5f;

	// Use this for initialization
	void Start () {

        OffsetVec2 = Vector2.zero;
        Offset = 0;

	}
	
	// Update is called once per frame
	void Update()
    {
        // For example, at 0.5 a full texture height passes every 2 seconds; a wrapping texture
        // makes the growing value tile.
        OffsetVec2.y += Time.deltaTime * ScrollSpeed;
        // Setting .material gives this renderer its own copy of the material, so other objects
        // that share it are not scrolled.
        backGround.material.SetTextureOffset("_MainTex", OffsetVec2);
    }
}
