/*
 * Dialog result states, fade types, dialog and checkbox callback delegates, and matching states.
 * In MatchState, IDLE is an alias equal to None, so both compare equal as zero. EnrollState starts
 * at 1, which leaves zero without a name.
 */
using UnityEngine;


//普通对话框，以按钮为参数
public enum DialogState
{
	None,
	Ok,
	Cancel,
    Close
}
public delegate void DialogCallbackFun(DialogState state);

//带多选参数的对话框
public delegate void DialogCheckCallbackFun(DialogState state,bool isCheck);

public enum DialogFadeType
{
	None,
	FromRight,
	FromTopRight,
	FromLeft,
	FromUp,
	FromDown,
	FromCenter,
	ToUp,
	ToDown,
	ToLeft,
	ToRight
}


public delegate void DialogDestroyCallbackFunc(DIALOG_INFO dialogInfo);


public enum MatchState
{
    None,
    BattleTeam,
    BattleLegion,
    Matching,
    UnMatching,
    IDLE = None

}

public enum EnrollState
{
	InMatching =1,

	UnMatching = 2,

	MatchedSuccess =3
}
