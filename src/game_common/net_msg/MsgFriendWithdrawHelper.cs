/*
 * Copies or merges int1 between two MsgFriendWithdraw objects: Copy always overwrites it, while
 * Merge leaves dest unchanged when src.int1 is 0.
 */
#pragma warning disable 1591, 0612, 6162
#region Designer generated code

using pb = global::ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;
namespace game_common.net_msg{
public class MsgFriendWithdrawHelper{
		public static void Copy(MsgFriendWithdraw dest, MsgFriendWithdraw src)
		{
			dest.int1 = src.int1;
		}

		public static void Merge (MsgFriendWithdraw dest, MsgFriendWithdraw src) 
		{
			if (src.int1 != 0)
			{
				dest.int1 = src.int1;
			}
		}
	}
}

    #endregion

#pragma warning restore 1591, 0612, 6162
