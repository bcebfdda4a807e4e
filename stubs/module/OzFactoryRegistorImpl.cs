// Stand-in of the hot-update module's OzFactoryRegistorImpl: registers every message type with the factory.
using OzNet.Common;
using ProtoBuf.Net;
using game_common.net_msg;

public class OzFactoryRegistorImpl : OzFactoryRegistor
{
    public override void Register(MsgFactory factory)
    {
        Login_register.Register(factory);
        PlayerMsg_register.Register(factory);
        Player_register.Register(factory);
        Artemis_register.Register(factory);
        Scene_register.Register(factory);
        SceneMsg_register.Register(factory);
        Dungeon_register.Register(factory);
        DungeonData_register.Register(factory);
        DaemonToolCS_register.Register(factory);
        DB_register.Register(factory);
        Crew_register.Register(factory);
        TankData_register.Register(factory);
        GuildMsg_register.Register(factory);
        GuildBattleMsg_register.Register(factory);
        Friends_register.Register(factory);
        RankListMsg_register.Register(factory);
        ShopMsg_register.Register(factory);
        VipMsg_register.Register(factory);
        RedBreadMsg_register.Register(factory);
        ActivityMsg_register.Register(factory);
    }
}
