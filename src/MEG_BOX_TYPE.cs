/// <summary>
/// Three implicit values starting at 0; TYPE_0 is an alias equal to NONE.
/// </summary>
public enum MEG_BOX_TYPE
{
    NONE,
    BATTLE,
    FRIEND,
    TYPE_0 = NONE
	
}
