using UnityEngine;

public class UnityBridge : MonoBehaviour
{
    public static UnityBridge instance;
    AndroidJavaObject playerActivityContext;
    AndroidJavaClass androidClass;
    AndroidJavaClass androidClass2;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        AndroidJNI.AttachCurrentThread();
        androidClass2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        androidClass = new AndroidJavaClass("ru.mivonor.thatlevelagain3.Bridge");
       
        playerActivityContext = androidClass2.GetStatic<AndroidJavaObject>("currentActivity");
        androidClass.CallStatic("cont", playerActivityContext);
        
    }
    public int getVolumeMax()
    {
        
        return androidClass.CallStatic<int>("isMicMax");
    }
    public float getLight()
    {
        return androidClass.CallStatic<float>("getLight");
    }
	public bool getHome()
	{
		return androidClass.CallStatic<bool>("getHome");
	}
    public void do2()
    {

    }
    void Update()
    {
        
    }
}
