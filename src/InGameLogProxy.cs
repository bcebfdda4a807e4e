/*
 * Generic static logging entry point whose empty body ignores both arguments.
 */
using UnityEngine;

public class InGameLogProxy {

    public static void StaticLog<Key, Msg>(Key key, Msg msg) {
    }

}
