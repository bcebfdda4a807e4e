/*
 * Holds inspector-assigned loading-screen assets: background textures, alternative loading layouts
 * and NGUI labels. Callers pick a random background, get one layout after all are hidden, and fill
 * in text. The tank labels change only while the first layout is active.
 */
using UnityEngine;

/// <summary>
/// SceneTexture这个脚本是用来 随机设置加载场景的背景图片
/// </summary>
public class SceneTexture : MonoBehaviour {
    //加载场景的背景图片的集合
    [SerializeField]
    Texture[] texture;

    [SerializeField]
    GameObject[] LoadObject;

    [SerializeField]
    UILabel TankName;

    [SerializeField]
    UILabel TankDesc;

    [SerializeField]
    UILabel LoadContent;

    //随机调用集合中的一个图片
    public Texture RandomTexture() {
        // Random.Range with ints excludes the upper bound, so the index covers 0 to Length-1.
        if (texture != null)
            return texture[Random.Range(0, texture.Length)];
        return null;
    }

    public GameObject GetLoadObject(int index) {
        int size = LoadObject.Length;
        // With 5 layouts, index 9 clamps to 4 and -1 clamps to 0.
        index = Mathf.Clamp(index, 0, size - 1);
        for (int i = 0; i < size; i++) {
            // Every layout is hidden, including the returned one, so the caller must activate it.
            NGUITools.SetActive(LoadObject[i], false);
        }
        return LoadObject[index];
    }

    public int LoadSceneSize {
        get { return LoadObject.Length; }
    }

    //设置坦克的信息
    public void SetTankContent(string sName, string desc) {
        // Tank name and description apply only to layout 0, and are ignored while it is hidden.
        if (NGUITools.GetActive(LoadObject[0])) {
            TankName.text = sName;
            TankDesc.text = desc;
        }
    }

    //设置加载文字
    public void SetLoadContent(string content) {
        LoadContent.text = content;
    }
}
