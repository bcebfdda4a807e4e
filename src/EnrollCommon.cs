/*
 * Holds static enrollment values shared with other code: accept and result codes, the current
 * enroll state (starting at UnMatching), and one activity's name, tank type ids and times.
 */
using UnityEngine;

public class EnrollCommon 
{
    public const int ACCEPT_TRUE = 1;
    public const int ACCEPT_NOT = 2;
    public const int ACCEPT_SUCCESS = 0;
    public const int ACCEPT_FAIL = 1;
    public static EnrollState mAction = EnrollState.UnMatching;

    public static string ActivityName1 = "1945";
    public static int[] Activity1TankType = new int[] { 1, 2, 3, 4, 5, 6, 9 };
    public static int[] Activity1Time = new int[] { 12, 20,};

}
