using UnityEngine;

namespace MHomiLibrary
{
    /// <summary>
    /// One state of a scene's state machine (HSingletonScene): entered, run each frame, left.
    /// </summary>
    public abstract class HState : MonoBehaviour
    {
        public abstract void Enter(params object[] oParams);
        public abstract void Execute();
        public abstract void Exit();
    }
}
