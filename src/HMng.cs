/*
 * Persistent singleton that keeps the screen awake, sets a 640x1024 windowed resolution and quits
 * on two quick Escape presses.
 */
using UnityEngine;
using MHomiLibrary;

public class HMng : HSingleton<HMng>
{
    public int nSound_On_Off = 0;
    int nCount = 0;

    float[] gTime = new float[1];

    protected HMng(){}  // 생성자

    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep; // 절전모드 해제

        // The first instance claims the singleton slot; any later copy destroys its own object, so
        // only one survives.
        if (HSingleton<HMng>.m_Instance == null)
        {
            HSingleton<HMng>.m_Instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    void Start()
    {
        DontDestroyOnLoad(this);

        Screen.SetResolution(640, 1024, false);
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            nCount++;
            gTime[0] = Time.time;
        }
        
        // A press starts a 2 second window; the count then resets to 0, so only a second press
        // within that window reaches 2 and quits.
        if (nCount.Equals(0) == false)
        {
            if (TimeCtrl(0, 2.0f) == true)
            {
                nCount = 0;
            }
        }

        if (nCount.Equals(2))
        {
            Application.Quit();
        }
    }
    /// <summary>
    /// Returns true once DelTime seconds have passed since the stored time for nindex, and restarts
    /// that timer; with a stamp of 10.0 and DelTime 2 it is true from 12.0.
    /// </summary>
    public bool TimeCtrl(int nindex, float DelTime)
    {
        if (gTime[nindex] + DelTime <= Time.time)
        {
            gTime[nindex] = Time.time;
            
            return true;
        }
        return false;
    }
    void OnDestroy()
    {
        Debug.Log("OnDestroy()/HMng.cs");
    }    
}
