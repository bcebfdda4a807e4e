/*
 * Component that stores a content string and a GuideType on its GameObject.
 */
using UnityEngine;

public class GuideData : MonoBehaviour
{
   public string Content;
   public GuideType Type;
}
