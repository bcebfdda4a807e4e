// Stand-in of the hot-update module's GameResetManagerImpl: ResetGame runs after the module is loaded
// (StartController) and before a return to the login (GameSceneManagerImpl.OnRestartGame); it drops what
// a previous login left: the server link, open dialogs, the player's login data and the scene bundles.
using OzNet.Client;
using UnityEngine;

public class GameResetManagerImpl : GameResetManager
{
    public override void ResetGame()
    {
        OzTcpClient.instance.Close();

        Dialog.CloseWaiting();
        Dialog.CloseReconnect();
        Dialog.ClearAllWindow(true);

        PlayerData playerData = PlayerData.instance;
        playerData.accountName = null;
        playerData.playerId = 0;
        playerData.verifyCode = 0;
        playerData.serverId = 0;
        playerData.serverName = null;
        playerData.loginServerIP = new PlayerData.IPInfo();
        playerData.gameServerIP = new PlayerData.IPInfo();
        playerData.dungeonInfo.Reset();

        WWWManager.Instance.ClearCache();
        Debug.Log("GameResetManager: game reset");
    }
}
