using UnityEngine;

/// <summary>
/// Helper placed beside a scroll view in the shop detail and daily sign panels. The panels only
/// keep a reference to it (ShopDetalBindingParams, DailySignBindingParams); no code calls it.
/// </summary>
public class UIScrollviewHelper : MonoBehaviour
{
}
