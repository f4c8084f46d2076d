using UnityEngine;

using System.Collections.Generic;

namespace MHomiLibrary
{
    /// <summary>
    /// A scene's singleton and state machine; it lives and dies with its scene. SceneList holds the states set
    /// in the scene, the derived class keys them by class name in cSceneList, and each frame runs the current
    /// state's Execute.
    /// </summary>
    public class HSingletonScene<T> : HSingleton<T> where T : MonoBehaviour
    {
        public List<MonoBehaviour> SceneList = new List<MonoBehaviour>();

        protected Dictionary<string, HState> cSceneList;

        public HState cCurScene;

        /// <summary>
        /// "StageMng (HStage1)" gives "HStage1".
        /// </summary>
        protected string GetClassName(string strName)
        {
            int nStart = strName.LastIndexOf('(') + 1;
            return strName.Substring(nStart, strName.LastIndexOf(')') - nStart);
        }

        /// <summary>
        /// Leaves the current state, then enters the named one.
        /// </summary>
        public void ChangeScene(string strName, params object[] oParams)
        {
            if (cCurScene != null)
            {
                cCurScene.Exit();
            }
            cCurScene = cSceneList[strName];
            cCurScene.Enter(oParams);
        }

        void Update()
        {
            if (cCurScene != null)
            {
                cCurScene.Execute();
            }
        }
    }
}
