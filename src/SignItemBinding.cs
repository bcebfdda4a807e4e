/*
 * Holds Inspector references for one sign-in entry: count, cost and rate labels, icon, extra
 * object, reward button, and selection light and effect.
 */
using UnityEngine;

public class SignItemBinding : BindingParams 
{
    [SerializeField]
    private UILabel ReNum;
    [SerializeField]
    private UILabel Cost;
    [SerializeField]
    private UISprite Icon;
    [SerializeField]
    private GameObject Extra;
    [SerializeField]
    private UILabel Rate;
    [SerializeField]
    private UIButton RewardButton;
    [SerializeField]
    private GameObject SelectLight;

    [SerializeField] 
    private GameObject SelectEffect;
}
