/*
 * Scene-scoped manager holding the point and rotation counters that buttons, labels and stages
 * share. On Awake it fills cSceneList with each SceneList entry, keyed by the class name that
 * GetClassName extracts, so states can be found by names such as HStage2.
 */
using UnityEngine;

using System.Collections.Generic;

using MHomiLibrary;

public class HStageMng : HSingletonScene<HStageMng>
{
    public int nPoint = 0;
    public int nRotate = 0;

    int nBackGroundNum = 0;

    public UISprite BackGroundSprite;

    public Transform StageOffSetGams;

    protected HStageMng()
    {

    }

    void Awake()
    {
        cSceneList = new Dictionary<string, HState>();
        for (int i = 0; i < SceneList.Count; i++)
        {
            // Dictionary.Add throws on a duplicate key, so each state's class name may appear only
            // once in SceneList.
            cSceneList.Add(GetClassName(SceneList[i].ToString()), SceneList[i] as HState);    
        }
    
    }

    void Start()
    {
    }

    void OnDestroy()
    {
        // The dictionary is emptied and released when the manager is destroyed with its scene.
        cSceneList.Clear();
        cSceneList = null;
    }

}
