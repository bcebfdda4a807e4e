/*
 * Registers a creator for each of the five VIP messages, MsgBecomeVipNotice through MsgBuyVipGift,
 * with the MsgFactory passed in.
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class VipMsg_register
    {
        public static void Register(MsgFactory factory)
        {
            factory.RegCreator<MsgBecomeVipNotice>();
            factory.RegCreator<MsgGetVipDayLeftTimes>();
            factory.RegCreator<MsgEnergyPourInto>();
            factory.RegCreator<MsgVipGiftBuyRecord>();
            factory.RegCreator<MsgBuyVipGift>();
        }
    }
}
