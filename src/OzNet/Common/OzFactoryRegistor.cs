/*
 * Gives lazy access to a registrar component, adding one named OzFactoryRegistorImpl to the shared
 * singleton object on first use; the base Register does nothing.
 */
using UnityEngine;
using ProtoBuf.Net;

namespace OzNet.Common
{
	public class OzFactoryRegistor : MonoBehaviour
	{
		private static OzFactoryRegistor _instance;

		public static OzFactoryRegistor instance
		{
			get
			{
				if (null == _instance)
				{
					_instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, "OzFactoryRegistorImpl") as OzFactoryRegistor;
				}
				return _instance;
			}
		}

		public virtual void Register(MsgFactory factory)
		{
		}
	}
}
