/*
 * Attaches this object to the local player's tank when GameController reports a tank added: it
 * parents itself under the tank's "CameraTag" child and zeroes its local position and rotation, so
 * it moves with the tank from then on.
 */
using UnityEngine;


public class CameraAndGameGlu : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        //初始化监听器
        GameController.instance.OnAddListener += OnTankAdd;
    }

    public void OnTankAdd(bool isMyTank, game_common.net_msg.DungeonPlayerInfo info, GameObject obj)
    {
        //若是自己的坦克
        if (isMyTank)
        {
            //获得组件的camera挂点
            Transform camTransform = obj.transform.FindChild("CameraTag");
            //建立嵌套
            this.transform.parent = camTransform;
            //初始化回原点
            this.transform.localPosition = Vector3.zero;
            this.transform.localEulerAngles = Vector3.zero;
        }
    }
}
