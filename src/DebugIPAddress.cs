/// <summary>
/// Compile-time host address strings; two of them hold only a question mark instead of an address.
/// </summary>
internal static class DebugIPAddress
{
    public const string HG = "?";
    public const string ZL = "172.16.231.157";
    public const string XS = "?";
    public const string JL = "172.16.231.174";
    public const string WR = "172.16.232.131";
    public const string WW = "172.16.232.173"; 
    public const string XP = "172.16.232.86";

}
