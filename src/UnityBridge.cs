/*
 * Forwards queries to a Java bridge class on Android. Start must run first: it stores the static
 * instance, attaches the current thread to the JVM, reads UnityPlayer's current activity and
 * passes it once to the bridge's static cont method. Each getter then returns the result of one
 * static Java call.
 */
using UnityEngine;

public class UnityBridge : MonoBehaviour
{
    public static UnityBridge instance;
    AndroidJavaObject playerActivityContext;
    AndroidJavaClass bridgeClass;
    AndroidJavaClass unityPlayerClass;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        AndroidJNI.AttachCurrentThread();
        unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        bridgeClass = new AndroidJavaClass("ru.mivonor.thatlevelagain3.Bridge");
       
        playerActivityContext = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
        bridgeClass.CallStatic("cont", playerActivityContext);
        
    }
    public int getVolumeMax()
    {
        
        // bridgeClass is assigned only in Start, so calling any getter before Start has run throws
        // a NullReferenceException.
        return bridgeClass.CallStatic<int>("isMicMax");
    }
    public float getLight()
    {
        return bridgeClass.CallStatic<float>("getLight");
    }
	public bool getHome()
	{
		return bridgeClass.CallStatic<bool>("getHome");
	}
    public void do2()
    {

    }
    void Update()
    {
        
    }
}
