/*
 * Lazily created singleton of the payment web API. Its order callbacks log the result and raise
 * SFS_COMPLETE_PAYMENT with true on success and false on failure.
 */
using UnityEngine;
using selrizoApi;

public class selrizoWebApi : WebApi
{
    private static selrizoWebApi _instance = null;
    public static selrizoWebApi Instance
    {
        get
        {
            if (!_instance)
            {
                // The instance is created on first access to Instance and then reused.
                _instance = Init<selrizoWebApi>();
            }
            return _instance;
        }
    }

    protected override void Init()
    {
    }

    protected override void OnFailOrder(int errorCode)
    {
        Debug.Log("onOrderFail callback. Error code = " + errorCode.ToString());
        EventManager.Instance.callEvent(InGameEvent.SFS_COMPLETE_PAYMENT, false);
    }

    protected override void OnSuccessOrder(string orderId)
    {
        Debug.Log("onOrderSuccess callback. orderId = " + orderId);
        EventManager.Instance.callEvent(InGameEvent.SFS_COMPLETE_PAYMENT, true);
    }
}
