using UnityEngine;

namespace MHomiLibrary
{
    /// <summary>
    /// I is the live instance: the one set in Awake or found in the loaded scenes (a class derived from T
    /// counts), else one made on a new GameObject. A destroyed one counts as none.
    /// </summary>
    public class HSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        protected static T m_Instance;

        public static T I
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType<T>();
                }
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return m_Instance;
            }
        }
    }
}
