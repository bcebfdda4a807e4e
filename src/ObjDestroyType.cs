/// <summary>
/// Values numbered implicitly in declaration order, from Wood as 0 to CoconutTree as 16.
/// </summary>
public enum ObjDestroyType
{
    Wood,
    Water,
    Lamppost,
    Tree1,
    Tree8,
    Tree12,
    Tree13,
    Tree15,
    Tree16,
    Explosion,
    CustomMovie,
    Building08,
    Building12,
    MuCai,
    Tree14B,
    Airplane,
    CoconutTree
}
