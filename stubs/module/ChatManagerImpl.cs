// Stand-in of the hot-update module's ChatManagerImpl (ChatManager.cs:24), only the member the shell calls:
// Speech (TutorialProgressPanel.cs:65) reads a text aloud on the device; here the text is logged.
using UnityEngine;

public class ChatManagerImpl : ChatManager
{
    public override void Speech(string content)
    {
        Debug.Log("ChatManager: speech: " + content);
    }
}
