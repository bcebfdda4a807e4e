/// <summary>
/// Login fields, all strings except platformtype, which is an integer code.
/// </summary>
public struct LoginParam
{
    public string username;
    public string suid;
    public string timestamp;
    public string verifyToken;
    public string signStr;
    public string targetServerId;
	public int platformtype;  //0是测试，1是飞流，2是91，3是金立， 4是越狱，5是PP，6是UC

}
