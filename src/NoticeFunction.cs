/// <summary>
/// Declares a fixed set of global event channels as public static fields, each an instance of a
/// channel class sized to the handler's argument count (zero, one or two here). Code subscribes
/// with Listen and unsubscribes with Release or ListenOrRelease. Fire raises the event, calling the
/// current handlers synchronously on the caller's thread. Because each channel is its own object
/// held in a public static field, NoticeCenter.RegisterNotice can map these objects to their field
/// names.
/// </summary>
public static class Notice
{

    /// <summary>
    /// Handler signatures shared by the channel classes; a channel with N parameters accepts a
    /// NoticeFun of the same arity.
    /// </summary>
    public delegate void NoticeFun(); //声明观察者将要观测回调事件的通用接口
    public delegate void NoticeFun<T>(T iMem); //声明观察者将要观测回调事件的通用接口
    public delegate void NoticeFun<T, V>(T iMem1, V iMem2);
    public delegate void NoticeFun<T, V, W>(T iMem1, V iMem2, W iMem3);

    /// <summary>
    /// 角色相关
    /// </summary>
    public static NoticeBase1Param<int> OnSelectTank = new NoticeBase1Param<int>();
    /// <summary>
    /// The fields are not readonly, so assigning a new instance would drop every handler attached
    /// to the old one.
    /// </summary>
    public static NoticeBase1Param<int> OnSwitchToView = new NoticeBase1Param<int>();
    public static NoticeBase2Param<bool ,int> OnShowShopView = new NoticeBase2Param<bool,int>();
    public static NoticeBase1Param<bool> OnShowVIPView = new NoticeBase1Param<bool>();
    public static NoticeBase1Param<bool> OnShowDeltailInfoView = new NoticeBase1Param<bool>();

    public static NoticeBase1Param<bool> OnShowCrewInfoView = new NoticeBase1Param<bool>();
    /// <summary>
    /// 系统相关
    /// </summary>
    public static NoticeBase0Param OnRequestBack = new NoticeBase0Param();
    public static NoticeBase0Param OnCancelSpecialPart = new NoticeBase0Param();
    /// <summary>
    /// OnSpringInTaskPanel and OnTrigleTankSpin share names with entries that
    /// NoticeCenter.ShouldShowNotice rejects, so a name looked up for them is filtered out.
    /// </summary>
    public static NoticeBase0Param OnSpringInTaskPanel = new NoticeBase0Param();
    public static NoticeBase0Param OnTrigleTankSpin = new NoticeBase0Param();
    public static NoticeBase2Param<float, AudioClassifier.AudioType> OnAudioChanged = new NoticeBase2Param<float, AudioClassifier.AudioType>();

    /// <summary>
     /// game_logic
     /// </summary>
    public static NoticeBase0Param OnNotifyEscGame = new NoticeBase0Param();
    public static NoticeBase0Param OnRefreshLocalData = new NoticeBase0Param();

    
    public static NoticeBase1Param<game_common.net_msg.MsgChat> OnReciveChatMessage = new NoticeBase1Param<game_common.net_msg.MsgChat>();

    public static NoticeBase1Param<bool> OnRequestFullScreen = new NoticeBase1Param<bool>();
    public static NoticeBase0Param OnRequestSetBattle = new NoticeBase0Param();
    
    public static NoticeBase1Param<game_common.net_msg.PlayerInfo> OnPlayerInfoUpdate = new NoticeBase1Param<game_common.net_msg.PlayerInfo>();
    

    public static NoticeBase0Param OnBagDataRefresh = new NoticeBase0Param();
  
    public static NoticeBase1Param<bool> OnRequestInfoClickable = new NoticeBase1Param<bool>();

    public static NoticeBase1Param<game_common.net_msg.PlayerSummary> OnResponsePlayerSummary = new NoticeBase1Param<game_common.net_msg.PlayerSummary>();
    public static NoticeBase1Param<int> OnRequestBattleAction = new NoticeBase1Param<int>();
    public static NoticeBase1Param<int> OnRequestSpecialStep = new NoticeBase1Param<int>();
    public static NoticeBase1Param<int> OnResponseGuideStep = new NoticeBase1Param<int>();
    public static NoticeBase1Param<int> OnResponseGuildStepComplete = new NoticeBase1Param<int>();

    public static NoticeBase1Param<string> OnGameObjectDestroy = new NoticeBase1Param<string>();
    public static NoticeBase1Param<int> OnResponseTipCount = new NoticeBase1Param<int>();

    public static NoticeBase0Param OnRefreshFriendData = new NoticeBase0Param();
    public static NoticeBase0Param OnNotifyNewFriend = new NoticeBase0Param();

    public static NoticeBase0Param OnRefreshGuildData = new NoticeBase0Param();

    public static NoticeBase0Param OnSettingChanged = new NoticeBase0Param();

    public static NoticeBase0Param OnResponseReconnetcGame = new NoticeBase0Param();



    public static NoticeBase1Param<uint> OnResponseSocialAction = new NoticeBase1Param<uint>();


    public static NoticeBase1Param<bool> OnResponseLegonWarClampTankList = new NoticeBase1Param<bool>();
 

    public static NoticeBase1Param<GameSceneManager.GameState> OnGameStateChanged = new NoticeBase1Param<GameSceneManager.GameState>();

    public static NoticeBase2Param<int,int> OnTankItemSelected = new NoticeBase2Param<int, int>();

    public static NoticeBase2Param<int, int> OnCoatItemSelected = new NoticeBase2Param<int, int>();
    public static NoticeBase1Param<int> OnIntensifyItemSelected = new NoticeBase1Param<int>();
    public static NoticeBase2Param<int,int> OnIntensifyPartSelected = new NoticeBase2Param<int, int>();

    public static NoticeBase1Param<int> OnTankMainTypeChanged = new NoticeBase1Param<int>();
    public static NoticeBase1Param<int> OnUpdateSubview = new NoticeBase1Param<int>();

    //sound系统初始化
    public static NoticeBase0Param PostSoundMgrInit = new NoticeBase0Param();
    //sound系统开启
    public static NoticeBase0Param PostSoundMgrStart = new NoticeBase0Param();


    public static NoticeBase1Param<uint> OnViewPlayerDetailInfo = new NoticeBase1Param<uint>();


    public static NoticeBase0Param OnHeadChange = new NoticeBase0Param();

    
    public static NoticeBase1Param<string> OnUpLoadPoto = new NoticeBase1Param<string>();


    public static NoticeBase1Param<string> OnRequestoGuildSummary = new NoticeBase1Param<string>();
  


}


/// <summary>
/// Zero-argument channel; the one- to three-argument classes below repeat this exact logic with
/// typed parameters.
/// </summary>
public class NoticeBase0Param
{
    /// <summary>
    /// The event is private, so outside code can only subscribe through Listen and Release and
    /// cannot invoke or clear it directly.
    /// </summary>
    private event Notice.NoticeFun eventhandle;//把通用的事件接口定义为事件
    /// <summary>
    /// Invokes the multicast delegate as it stands at call time. A handler that releases itself
    /// during Fire still lets the rest run, and a handler that throws stops those after it.
    /// </summary>
    public void Fire()//执行调用事件自身
    {
        if (eventhandle != null)
        {
            eventhandle();
        }
    }
    public void Listen(Notice.NoticeFun Fun)//设置监听
    {
        // Removing before adding keeps a handler from being attached twice: calling Listen(f)
        // twice still leaves one copy, so Fire calls f once.
        Release(Fun);

        eventhandle += Fun;
    }
    /// <summary>
    /// Removing a handler that is not attached leaves the list unchanged; delegate equality means
    /// the same method on the same target object.
    /// </summary>
    public void Release(Notice.NoticeFun Fun)//解除事件监听
    {
        if (eventhandle != null)
        {
            eventhandle -= Fun;
        }

    }

    /// <summary>
    /// Lets a caller tie subscription to a flag, for example ListenOrRelease(f, enabled) from an
    /// enable/disable toggle.
    /// </summary>
    public void ListenOrRelease(Notice.NoticeFun Fun, bool val)
    {
        if (val)
        {
            Listen(Fun);
        }
        else
        {
            Release(Fun);
        }
    }
}

/// <summary>
/// Same contract as NoticeBase0Param, with Fire passing one typed argument to every handler.
/// </summary>
public class NoticeBase1Param<T>
{
    private event Notice.NoticeFun<T> eventhandle;//把通用的事件接口定义为事件
    public void Fire(T iMem)//执行调用事件自身
    {
        if (eventhandle != null)
        {
            eventhandle(iMem);
        }
    }
    /// <summary>
    /// Because Release runs first, listening again with a handler that is already attached moves it
    /// to the end of the call order.
    /// </summary>
    public void Listen(Notice.NoticeFun<T> Fun)//设置监听
    {
        Release(Fun);
        eventhandle += Fun;
    }
    public void Release(Notice.NoticeFun<T> Fun)//解除事件监听
    {
        if (eventhandle != null)
        {
            eventhandle -= Fun;
        }

    }

    public void ListenOrRelease(Notice.NoticeFun<T> Fun, bool val)
    {
        if(val)
        {
            Listen(Fun);
        }
        else
        {
            Release(Fun);
        }
    }
}

/// <summary>
/// Two-argument form; arguments reach handlers in the order given to Fire.
/// </summary>
public class NoticeBase2Param<T, V>
{
    private event Notice.NoticeFun<T, V> eventhandle;//把通用的事件接口定义为事件
    public void Fire(T iMem1, V iMem2)//执行调用事件自身
    {
        if (eventhandle != null)
        {
            eventhandle(iMem1, iMem2);
        }
    }
    public void Listen(Notice.NoticeFun<T, V> Fun)//设置监听
    {
        Release(Fun);
        eventhandle += Fun;
    }
    public void Release(Notice.NoticeFun<T, V> Fun)//解除事件监听
    {
        if (eventhandle != null)
        {
            eventhandle -= Fun;
        }

    }

    public void ListenOrRelease(Notice.NoticeFun<T, V> Fun, bool val)
    {
        if (val)
        {
            Listen(Fun);
        }
        else
        {
            Release(Fun);
        }
    }
}
/// <summary>
/// Three-argument form of the same channel pattern.
/// </summary>
public class NoticeBase3Param<T, V,W>
{
    private event Notice.NoticeFun<T, V, W> eventhandle;//把通用的事件接口定义为事件
    public void Fire(T iMem1, V iMem2,W iMem3)//执行调用事件自身
    {
        if (eventhandle != null)
        {
            eventhandle(iMem1, iMem2,iMem3);
        }
    }
    public void Listen(Notice.NoticeFun<T, V,W> Fun)//设置监听
    {
        Release(Fun);
        eventhandle += Fun;
    }
    public void Release(Notice.NoticeFun<T, V,W> Fun)//解除事件监听
    {
        if (eventhandle != null)
        {
            eventhandle -= Fun;
        }

    }

    public void ListenOrRelease(Notice.NoticeFun<T, V,W> Fun, bool val)
    {
        if (val)
        {
            Listen(Fun);
        }
        else
        {
            Release(Fun);
        }
    }
}
