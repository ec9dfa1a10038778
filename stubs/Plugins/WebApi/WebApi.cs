// Stand-in for the web-payment API that the client's selrizoWebApi builds on: orders paid on the
// web are reported to it. Nothing is sold here, so no order is ever reported.
using UnityEngine;

namespace selrizoApi
{
    public class WebApi : MonoBehaviour
    {
        /// <summary>The API's object, kept across scenes, set up by its own Init.</summary>
        protected static T Init<T>() where T : WebApi
        {
            GameObject go = new GameObject(typeof(T).Name);
            DontDestroyOnLoad(go);
            T api = go.AddComponent<T>();
            api.Init();
            return api;
        }

        protected virtual void Init()
        {
        }

        protected virtual void OnFailOrder(int errorCode)
        {
        }

        protected virtual void OnSuccessOrder(string orderId)
        {
        }
    }
}
