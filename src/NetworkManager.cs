/*
 * Singleton reached through OzSingleton that checks connectivity before network work. With no
 * network, CheckCurrentNetwork returns false and shows a dialog that exits the game on any button.
 * On a connection that is not local-area, it returns true at once and exits only if the player
 * cancels the follow-up prompt.
 */
using UnityEngine;

using OzUtil;
using OzNet.Client;
using game_common.net_msg;


public class NetworkManager : MonoBehaviour
{
    public static NetworkManager Instance
    {
        get { return OzSingleton.GetSingleTon<NetworkManager>(); }
    }

    /// <summary>
    /// 检查网络是否可用
    /// </summary>
    /// <returns></returns>
    public bool CheckCurrentNetwork()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Dialog.ShowMessage("当前无网络或网络异常,游戏将停止运行!请确认可使用的网络!",
                "系统提示", (DialogState state) =>
                {
                    Debug.Log("CheckCurrentNetwork:Application.Quit");
                    GameSceneManager.instance.OnGameAppExit();
                }, "确定", string.Empty);
            return false;
        }
        else
        {
            // The dialog is not awaited, so the caller carries on as if the answer were yes until
            // the player cancels.
            if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                Dialog.ShowMessage("当前网络不是WIFI网络，是否继续下载?",
                    "系统提示", (DialogState state) =>
                    {
                        if (state == DialogState.Cancel)
                        {
                            GameSceneManager.instance.OnGameAppExit();
                        }
                    }, "继续", "取消");
            }
        }

        return true;
    }
}
