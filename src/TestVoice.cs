/*
 * Android voice test screen drawn with Unity's immediate-mode GUI. The start button calls
 * StartSpeech on the current activity and sets isTalked, and that flag swaps the start button for
 * a stop button that calls StopTalk. Update clears the flag once 200 frames have passed, and
 * endTalk clears it straight away. The play button calls ConvertVoice and then PlayVoice, passing
 * the persistent data path to both. The message method appends each string it receives to the text
 * shown in the area.
 */
using UnityEngine;

public class TestVoice : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // At a 30-frame target rate, the 200-frame timeout in Update lasts about 6.7 seconds.
        Application.targetFrameRate = 30;
	}
    bool isTalked=false;
    int count=0;
	// Update is called once per frame
	void Update () {
        if(isTalked)
        {
            count++;
            if(count>=200)
            {
                count = 0;
                isTalked = false;
            }
        }
	}

    string strs = "hello";
    string buttonworld = "开始说话";

    void OnGUI()
    {
        GUI.skin.textArea.fontSize = 40;
        GUI.skin.button.fontSize = 30;
        // The last argument, 1000, caps the length of text the user can type into the area.
        GUI.TextArea(new Rect(20, 20, Screen.width - 40, Screen.height/2), strs, 1000);

        if (!isTalked)
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 40, 200, 100), buttonworld))
            {
                isTalked = true;
                // The using blocks dispose the Java class and activity references after each call.
                using(AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))  
                using(AndroidJavaObject jo2 = jc2.GetStatic<AndroidJavaObject>("currentActivity")) 
                {
                    jo2.Call("StartSpeech", new object[]{0});   
                }    
            }
        }
        else
        {
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 40, 200, 100), "停止说话"))
            {
                using (AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo2 = jc2.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo2.Call("StopTalk");
                }


            }
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 160, 200, 100), "播放"))
        {


            using (AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo2 = jc2.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo2.Call("ConvertVoice", new object[] { Application.persistentDataPath});
                jo2.Call("PlayVoice", new object[] { Application.persistentDataPath });
            }


        }

        
    }

    void endTalk(string str)
    {
        isTalked = false;
        count = 0;
        OzDebug.Log(new object[]{"on end talk"});
    }

    void message(string str)
    {
        
        strs += str;

        OzDebug.Log(new object[] { "on message" });
        
	
    }
}
