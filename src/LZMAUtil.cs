/*
 * A MonoBehaviour exposing a static DecompressFile whose body is empty.
 */
using UnityEngine;
using SevenZip.Compression.LZMA;

public class LZMAUtil : MonoBehaviour
{
    public static void DecompressFile()
    {
    }
}
