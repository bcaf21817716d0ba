using UnityEngine;

namespace com.norriria.gameworks
{
    /// <summary>
    /// One instance of T: the one in the scene, else a new one kept across scene loads.
    /// </summary>
    public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType<T>();
                }
                if (instance == null)
                {
                    GameObject singleton = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(singleton);
                    instance = singleton.AddComponent<T>();
                }
                return instance;
            }
        }

        /// <summary>
        /// The object that holds the instance is kept across scene loads.
        /// </summary>
        protected virtual void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
