/*
 * Registers seven shop message types with a MsgFactory through RegCreator.
 */
using ProtoBuf.Net;
using game_common.net_msg;

namespace game_common.net_msg
{
    public class ShopMsg_register
    {
        public ShopMsg_register() { }

        /// <summary>
        /// MsgCommonActivity and MsgPlayerGameTime are not in this list.
        /// </summary>
        public static void Register(MsgFactory factory)
        {
            factory.RegCreator<MsgExchangeCoin>();
            factory.RegCreator<MsgExchangeCode>();
            factory.RegCreator<MsgUpdateBuyLimitTime>();
            factory.RegCreator<MsgBuyMaterialInStore>();
            factory.RegCreator<MsgBuyAmmoInStore>();
            factory.RegCreator<MsgSellItem>();
            factory.RegCreator<MsgMaterialConstitute>();
        }

    }
}
