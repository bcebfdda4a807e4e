/*
 * Fills one statistics row. The label at an index names the stat, and the same index selects the
 * DungeonPlayerInfo field read by reflection, so NameIndex and ProperName must stay aligned.
 */
using game_common.net_msg;
using UnityEngine;
using System.Reflection;

public class AccoutItem : MonoBehaviour
{
    [SerializeField]
    private UILabel InfoName;
    [SerializeField]
    private UILabel InfoValue;

    private string[] NameIndex = { 
                                    "开火次数",
                                    "命中几率",
                                    "命中次数",
                                    "击毁坦克数",
                                    "乘员经验",
                                    "被击毁次数"

                                 };

    private string[] ProperName = {
                             "fire_count",
                             "hit_rate",
                             "hit_count",
                             "destroy_count",
                             "crewexp",
                             "dead_count"
                         };
    void Awake()
    {

    }
    public void Set(int index, DungeonPlayerInfo dungeonPlayerInfo)
    {
        if (dungeonPlayerInfo == null || InfoName == null || InfoValue == null)
        {
            return;
        }

        InfoName.text = string.Empty + NameIndex[index];
        FieldInfo info = typeof(DungeonPlayerInfo).GetField(ProperName[index]);
        if (info == null)
            return;
        var value = info.GetValue(dungeonPlayerInfo);

        // Placeholder text, overwritten by either branch below.
        InfoValue.text = string.Empty + 0;
        // Entry 1 is shown as a percentage, so a field value of 75 becomes "75%"; other entries go
        // through textValue as whole numbers. Both branches parse the value's text as int, which
        // throws on non-integer text.
        if (index == 1)
        {
            InfoValue.text = int.Parse("" + value) + "%";
        }
        else
        {
            InfoValue.textValue = int.Parse("" + value);
        }       
    }
}
