/*
 * Inspector references for a shop detail list: item prefab, parent, table, scroll view and scroll
 * helper.
 */
using UnityEngine;

public class ShopDetalBindingParams : BindingParams
{
	[SerializeField]
	private GameObject prefabItem;
	
	[SerializeField]
	private GameObject mParent;
	
	[SerializeField]
	private UITable mTable;
	
	[SerializeField]
	private UIScrollviewHelper mHelper;
	
	[SerializeField]
	private UIScrollView ScrollView;
}
