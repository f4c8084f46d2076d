/*
 * Game-wide manager built on HSingleton. The first instance to wake becomes m_Instance, and any
 * later copy destroys its whole GameObject. CameraChange sets bUpCameraMng when it raises the
 * upper camera.
 */
using UnityEngine;

using MHomiLibrary;

public class HGameMng : HSingleton<HGameMng>
{
    public Animation[] GameAni;

    public bool bUpCameraMng = false;       

    protected HGameMng()
    {

    }

    void Awake()
    {
        if (m_Instance == null)
        {
            m_Instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }


    }

	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    void OnDestroy()
    {
        Debug.Log("OnDestroy()/HGameMng.cs");
    }
}
