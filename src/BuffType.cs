/// <summary>
/// Buff codes with explicit gaps: 3, 5 to 7 and 12 to 14 have no name. BufMax takes the next
/// implicit value after GUILD_DEF_32, so it equals 33.
/// </summary>
public enum BuffType
{
    BuffMin = 0,
	AddAttack = 1,    //增加攻击力
	AddMoveSpeed = 2, //增加移动速度
	AddFireSpeed = 4, //增加炮弹速度
	Money = 8,   		//增加钱
	Invincible = 9,   //无敌
	TrackDestroyed = 10, //坦克履带损坏，速度变为0
	OnFire = 11, //着火
	
	GUILD_DEF_15 = 15,
	GUILD_DEF_16=16,
	GUILD_DEF_17=17,
	GUILD_DEF_18=18,
	GUILD_DEF_19=19,
	GUILD_DEF_20=20,
	GUILD_DEF_21=21,
	GUILD_DEF_22=22,
	GUILD_DEF_23=23,
	GUILD_DEF_24=24,
	GUILD_DEF_25=25,
	GUILD_DEF_26=26,
	GUILD_DEF_27=27,
	GUILD_DEF_28=28,
	GUILD_DEF_29=29,
	GUILD_DEF_30=30,
	GUILD_DEF_31=31,
	GUILD_DEF_32=32,
	BufMax
}
