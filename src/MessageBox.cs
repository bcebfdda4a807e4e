/*
 * A clickable box that reports a click through onDialogCallbackFun with DialogState.Ok. Init sets
 * its id, type and whether a click destroys it. onDestroyBox also runs from OnDestroy, so it fires
 * whenever the box object is destroyed.
 */
using UnityEngine;
using Co;

public class MessageBox : MonoBehaviour {
	
	public delegate void OnDestroyBoxCallback(MessageBox box);
	
	public DialogCallbackFun onDialogCallbackFun;
	
	public OnDestroyBoxCallback onDestroyBox;
	
	[SerializeField] UISprite SpriteIcon;
	
	GameObject go;
	protected int mBoxId;
	protected bool mDestroy = true;
	protected MEG_BOX_TYPE mType;
	
	public GameObject cacheGameObject
	{
		get
		{
			if(go == null)
			{
				go = gameObject;
			}
			
			return go;
		}
	}
	
	public int ID
	{
		get
		{
			return mBoxId;
		}
	}
	
	public void Init(int id, bool destroy, MEG_BOX_TYPE type)
	{
		UIEventListener.Get(gameObject).onClick += OnClickBox;
		mDestroy = destroy;
		mBoxId = id;
		mType = type;

		if(type != MEG_BOX_TYPE.TYPE_0)
		{
			// Every type other than TYPE_0 picks its icon by numeric value; a type with value 2
			// uses Common/Box2.
			SpriteIcon.spriteName = "Common/Box" + ((int)type).ToString();
			SpriteIcon.MakePixelPerfect();
		}
	}
	
	void OnClickBox(GameObject go)
	{
		if(onDialogCallbackFun != null)
		{
			onDialogCallbackFun(DialogState.Ok);
		}
		
		// Without the destroy flag the box stays after a click and can be clicked again.
		if(mDestroy)
		{
			if(onDestroyBox != null)
			{
				onDestroyBox(this);
			}
			
			GameObject.Destroy(gameObject);
		}
	}
	
	void OnDestroy()
	{
		if(onDestroyBox != null)
		{
			onDestroyBox(this);
		}
	}
}
