/*
 * Moves the fifteen fields int1 to int15 from one MsgClientInfo into another in two ways. Copy
 * overwrites every one of them, while Merge takes only the source values that are nonzero, so a
 * zero in the source leaves the destination unchanged.
 */
#pragma warning disable 1591, 0612, 6162
#region Designer generated code

using pb = global::ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Net;
namespace game_common.net_msg{
public class MsgClientInfoHelper{
		/// <summary>
		/// Passing the same object as dest and src is harmless, because each field is assigned its
		/// own value.
		/// </summary>
		public static void Copy(MsgClientInfo dest, MsgClientInfo src)
		{
			dest.int1 = src.int1;
			dest.int2 = src.int2;
			dest.int3 = src.int3;
			dest.int4 = src.int4;
			dest.int5 = src.int5;
			dest.int6 = src.int6;
			dest.int7 = src.int7;
			dest.int8 = src.int8;
			dest.int9 = src.int9;
			dest.int10 = src.int10;
			dest.int11 = src.int11;
			dest.int12 = src.int12;
			dest.int13 = src.int13;
			dest.int14 = src.int14;
			dest.int15 = src.int15;
		}

		/// <summary>
		/// With dest.int3 = 7, a src.int3 of 0 keeps 7 and a src.int3 of 4 sets 4; Merge cannot
		/// clear a field to 0, only Copy can.
		/// </summary>
		public static void Merge (MsgClientInfo dest, MsgClientInfo src) 
		{
			if (src.int1 != 0)
			{
				dest.int1 = src.int1;
			}
			if (src.int2 != 0)
			{
				dest.int2 = src.int2;
			}
			if (src.int3 != 0)
			{
				dest.int3 = src.int3;
			}
			if (src.int4 != 0)
			{
				dest.int4 = src.int4;
			}
			if (src.int5 != 0)
			{
				dest.int5 = src.int5;
			}
			if (src.int6 != 0)
			{
				dest.int6 = src.int6;
			}
			if (src.int7 != 0)
			{
				dest.int7 = src.int7;
			}
			if (src.int8 != 0)
			{
				dest.int8 = src.int8;
			}
			if (src.int9 != 0)
			{
				dest.int9 = src.int9;
			}
			if (src.int10 != 0)
			{
				dest.int10 = src.int10;
			}
			if (src.int11 != 0)
			{
				dest.int11 = src.int11;
			}
			if (src.int12 != 0)
			{
				dest.int12 = src.int12;
			}
			if (src.int13 != 0)
			{
				dest.int13 = src.int13;
			}
			if (src.int14 != 0)
			{
				dest.int14 = src.int14;
			}
			if (src.int15 != 0)
			{
				dest.int15 = src.int15;
			}
		}
	}
}

    #endregion

#pragma warning restore 1591, 0612, 6162
