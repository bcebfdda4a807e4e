// Stand-in of the hot-update module's ManagerBootstrap: StartController constructs it by name right after
// the module is loaded; the constructor sets up the managers the module supplies, before the reset and
// the login start.
using OzNet.Client;
using OzNet.Common;
using UnityEngine;

public class ManagerBootstrap
{
    public ManagerBootstrap()
    {
        // 消息注册: a network client made before the module was loaded has no message types yet.
        OzFactoryRegistor.instance.Register(OzTcpClient.instance);
        // 管理器: each is created by name on the shell's singleton objects.
        GameSceneManager sceneManager = GameSceneManager.instance;
        WWWManager wwwManager = WWWManager.Instance;
        LoadingScene loadingScene = LoadingScene.Instance;
        PrefabPool prefabPool = PrefabPool.instance;
        ProtypePool protypePool = ProtypePool.instance;
        Debug.Log("ManagerBootstrap: managers ready");
    }
}
