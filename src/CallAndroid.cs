/*
 * Invokes a no-argument Java method, named by callName, on Unity's current Android activity, which
 * it reaches through the UnityPlayer class's static currentActivity field.
 */
using UnityEngine;

public class CallAndroid : Singlezy<CallAndroid>
{
    public void CallingAndroid(string callName)
    {
        Debug.Log("____--->" + callName);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call(callName);
            }
        }
    }
}
