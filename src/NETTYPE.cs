using UnityEngine;
using System.Security.Cryptography;
using ProtoBuf;

/// <summary>
/// Values are implicit from 0, so NETTYPE_NONE is the default and reordering renumbers the others.
/// </summary>
public enum NETTYPE
{
    ///<summary>
    ///没有联网模式
    ///<summary>
    NETTYPE_NONE,
    ///<summary>
    ///连接WIFI网络
    ///<summary>
    NETTYPE_WIFI,
    ///<summary>
    ///连接3G网络
    ///<summary>
    NETTYPE_3G,
    ///<summary>
    ///连接2G网络
    ///<summary>
    NETTYPE_2G
};
