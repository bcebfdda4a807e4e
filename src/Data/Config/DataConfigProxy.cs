/*
 * Declares the contracts for config access and a set of file system helpers. CommonConfigBase and
 * ConmmonConfigItemBase give virtual do-nothing defaults for a named config table and its items.
 * DataConfigProxy is a MonoBehaviour whose lookups return default values until a subclass
 * overrides them, and its instance is created on first use by adding a component by type name.
 * FileTools wraps System.IO for existence checks and for creating, reading, copying, moving and
 * deleting files and directories, and several of its methods build on one another, such as
 * ClearDirectory using GetFileNames, DeleteFile and DeleteDirectory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Data.Config
{
    /// <summary>
    /// Each method here returns null or does nothing, so callers get table data only from a
    /// subclass that overrides them.
    /// </summary>
    public class CommonConfigBase
    {
        public string mConfigName;

        public virtual void ReadConfig(byte[] bytes)
        {
        }

        public virtual ConmmonConfigItemBase[] ToArray()
        {
            return null;
        }

        public virtual ConmmonConfigItemBase ReadConfigItemByIndex(int index)
        {
            return null;
        }

        public virtual ConmmonConfigItemBase ReadConfigItem(object key)
        {
            return null;
        }
    }
    public class ConmmonConfigItemBase
    {
        public int mId;
        public KeyValuePair<string, object>[] mConfigItemValues;
    }
}
public class DataConfigProxy : MonoBehaviour
{
    private static DataConfigProxy _instance;
    /// <summary>
    /// Created lazily on first read by attaching a component with the type name
    /// DataConfigProxyImple to the singleton GameObject. If that call's result is not a
    /// DataConfigProxy, the as cast yields null, _instance stays null and the next read tries
    /// again.
    /// </summary>
    public static DataConfigProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, "DataConfigProxyImple") as DataConfigProxy;
            }

            return _instance;
        }
    }

    /// <summary>
    /// T must be IComparable; this base returns default(T), for example 0 for int and null for
    /// string, until a subclass overrides it.
    /// </summary>
    public virtual T GetStatic<T>(string property, string cls) where T : IComparable
    {
        return default(T);
    }

    public virtual T Get<T>(string property, string cls, int key) where T : IComparable
    {   
        return default(T);
    }

    public virtual T Get<T>(string property, object instance) where T : IComparable
    {
        return default(T);
    }

    public virtual object GetInstance(string cls, int key)
    {
        return null;
    }

    protected virtual Type GetClassType(string cls)
    {
        return null;
    }

    public virtual void SetConfigData2Pool(string key, byte[] bytes)
    {
    
    }

    public virtual Data.Config.CommonConfigBase GetConfigData2Pool(string key)
    {
        return null;
    }
}

/// <summary>
/// Static helpers over System.IO; each path is used as given, so relative paths resolve against the
/// process's current directory.
/// </summary>
public class FileTools
{
    /// <summary>
    /// A fixed CR LF pair, not the platform's Environment.NewLine.
    /// </summary>
    public static string NewLine = "\r\n";

    #region 目录文件夹
    /// <summary>
    /// 判断目录存在
    /// </summary>
    /// <param name="directoryPath"></param>
    /// <returns></returns>
    public static bool IsExistDirectory(string directoryPath)
    {
        return System.IO.Directory.Exists(directoryPath);
    }

    /// <summary>
    /// 判断文件存在
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static bool IsExistFile(string filePath)
    {
        return System.IO.File.Exists(filePath);
    }

    /// <summary>
    /// Any exception counts as empty, and GetFileNames throws FileNotFoundException for a missing
    /// directory, so a path that does not exist returns true.
    /// </summary>
    public static bool IsEmptyDirectory(string directoryPath)
    {
        try
        {
            string[] fileNames = GetFileNames(directoryPath);
            if (fileNames.Length > 0)
            {
                return false;
            }
            string[] directoryNames = GetDirectories(directoryPath);
            if (directoryNames.Length > 0)
            {
                return false;
            }
            return true;
        }
        catch (System.Exception)
        {
            return true;
        }
    }

    /// <summary>
    /// 目录是否存在文件
    /// </summary>
    /// <param name="directoryPath"></param>
    /// <param name="searchPattern"></param>
    /// <returns></returns>
    public static bool Contains(string directoryPath, string searchPattern)
    {
        // Searches only the top level, and a missing directory or any other error gives false
        // instead of an exception.
        try
        {
            string[] filePaths = GetFileNames(directoryPath, searchPattern, false);
            if (filePaths.Length == 0)
            {
                return false;
            }
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 查找是否存在文件
    /// </summary>
    /// <param name="directoryPath"></param>
    /// <param name="searchPattern"></param>
    /// <param name="isSearchChild"></param>
    /// <returns></returns>
    public static bool Contains(string directoryPath, string searchPattern, bool isSearchChild)
    {
        try
        {
            // The isSearchChild argument decides whether subdirectories are searched.
            string[] filePaths = GetFileNames(directoryPath, searchPattern, isSearchChild);
            if (filePaths.Length == 0)
            {
                return false;
            }
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 创建文件夹
    /// </summary>
    /// <param name="directoryPath">文件夹路径</param>
    public static void CreateDirectory(string directoryPath)
    {
        // Directory.CreateDirectory also makes every missing parent, so a nested path can be
        // created in one call.
        if (!IsExistDirectory(directoryPath))
        {
            System.IO.Directory.CreateDirectory(directoryPath);
        }
    }
    #endregion 目录文件夹

    #region 文件
    /// <summary>
    /// 创建文件
    /// </summary>
    /// <param name="filePath"></param>
    public static void CreateFile(string filePath)
    {
        // An existing file is left as it is, neither truncated nor rewritten; FileInfo.Create
        // makes an empty file that is closed at once.
        try
        {
            if (!IsExistFile(filePath))
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                System.IO.FileStream fs = fileInfo.Create();
                fs.Close();
            }
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 创建文件
    /// </summary>
    /// <param name="filePath">文件路径</param>
    /// <param name="buffer">二进制流数据</param>
    public static void CreateFile(string filePath, byte[] buffer)
    {
        try
        {
            // buffer is written only when the file is new; for an existing file the call does
            // nothing.
            if (!IsExistFile(filePath))
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                System.IO.FileStream fs = fileInfo.Create();
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 创建一个文件，并将文本写入文件。
    /// </summary>
    /// <param name="filePath">文件的绝对路径</param>
    /// <param name="s">文本内容</param>
    /// <param name="encode">文件编码</param>
    /// <returns></returns>
    public static bool CreateFile(string filePath, string s, string encode)
    {
        bool isCreateSucceed = true;
        // encode is an encoding name such as utf-8, and an unknown name throws here before the
        // file is opened.
        System.Text.Encoding fileEncoding = System.Text.Encoding.GetEncoding(encode);
        System.IO.StreamWriter sw = null;
        try
        {
            // false means overwrite: existing content is replaced, not appended to.
            sw = new System.IO.StreamWriter(filePath, false, fileEncoding);
            sw.Write(s);
            sw.Flush();
        }
        catch (System.Exception ex)
        {
            isCreateSucceed = false;
            throw ex;
        }
        finally
        {
            if (sw != null)
            {
                sw.Close();
            }
        }
        // Failures rethrow, so whenever this line is reached the result is true.
        return isCreateSucceed;
    }

    /// <summary>
    /// 获取文件的行数
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static int GetLineCount(string filePath)
    {
        // ReadAllLines adds no empty entry after a trailing newline, so two lines each ending in a
        // newline give 2 and an empty file gives 0.
        string[] strs = System.IO.File.ReadAllLines(filePath);
        return strs.Length;
    }

    /// <summary>
    /// 获取文件大小（直接赋值）
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static int GetFileSize(string filePath)
    {
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
        // Lengths above int.MaxValue do not fit; in the default unchecked context the cast wraps,
        // so 2147483648 bytes becomes -2147483648.
        return (int)fileInfo.Length;
    }

    /// <summary>
    /// 获取文件的大小(以KB为单位)
    /// </summary>
    /// <param name="filePath">文件路径</param>
    /// <returns></returns>
    public static double GetFileSizeByKB(string filePath)
    {
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
        return System.Convert.ToDouble(System.Convert.ToDouble(fileInfo.Length) / 1024);
    }
    /// <summary>
    /// 获取文件的大小(单位为MB)
    /// </summary>
    /// <param name="filePath">文件路径</param>
    /// <returns></returns>
    public static double GetFileSizeByMB(string filePath)
    {
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
        // 1572864 bytes divided by 1024 twice gives 1.5.
        return System.Convert.ToDouble((System.Convert.ToDouble(fileInfo.Length) / 1024) / 1024);
    }

    /// <summary>
    /// 获取指定目录下的所有文件名（包含扩展名）
    /// </summary>
    /// <param name="directoryPath">文件夹路径</param>
    /// <returns></returns>
    public static string[] GetFileNames(string directoryPath)
    {
        //如果目录不存在，则抛出异常
        if (!IsExistDirectory(directoryPath))
        {
            throw new System.IO.FileNotFoundException();
        }
        // Returns only files directly inside the directory, each as a path built from
        // directoryPath rather than a bare name.
        return System.IO.Directory.GetFiles(directoryPath);
    }

    /// <summary>
    /// 获取指定目录及子目录中所有文件列表
    /// </summary>
    /// <param name="directoryPath"></param>
    /// <param name="searchPattern"></param>
    /// <param name="isSearchChild"></param>
    /// <returns></returns>
    public static string[] GetFileNames(string directoryPath, string searchPattern, bool isSearchChild)
    {
        // Checks existence first and throws FileNotFoundException, whereas GetDirectories lets
        // DirectoryNotFoundException through.
        if (!IsExistDirectory(directoryPath))
        {
            throw new System.IO.FileNotFoundException();
        }
        try
        {
            if (isSearchChild)
            {
                // AllDirectories walks every nested level under directoryPath.
                return System.IO.Directory.GetFiles(directoryPath, searchPattern, System.IO.SearchOption.AllDirectories);
            }
            else
            {
                return System.IO.Directory.GetFiles(directoryPath, searchPattern, System.IO.SearchOption.TopDirectoryOnly);
            }
        }
        catch (System.IO.IOException ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 获取指定目录中所有子目录列表
    /// </summary>
    /// <param name="directoryPath">指定目录的绝对路径</param>
    public static string[] GetDirectories(string directoryPath)
    {
        try
        {
            // There is no existence check here: a missing directory raises
            // DirectoryNotFoundException, an IOException, which the catch rethrows.
            return System.IO.Directory.GetDirectories(directoryPath);
        }
        catch (System.IO.IOException ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Counts files at every depth by recursing into each subdirectory; directories themselves are
    /// not counted. A folder with 2 files and one subfolder holding 3 files gives 5.
    /// </summary>
    public static int GetFilesCount(System.IO.DirectoryInfo dirInfo)
    {

        int fileOfDir = 0;


        fileOfDir += dirInfo.GetFiles().Length;



        foreach (System.IO.DirectoryInfo dir in dirInfo.GetDirectories()) //遍历文件夹

        {

            fileOfDir += GetFilesCount(dir);

        }


        return fileOfDir;

    }


    /// <summary>
    /// 获取指定目录中（及或子目录中）所有子目录列表
    /// </summary>
    /// <param name="directoryPath">指定目录的绝对路径</param>
    /// <param name="searchPattern">模式字符串，"*"代表0或N个字符，"?"代表1个字符。
    /// 范例："Log*.xml"表示搜索所有以Log开头的Xml文件。</param>
    /// <param name="isSearchChild">是否搜索子目录</param>
    public static string[] GetDirectories(string directoryPath, string searchPattern, bool isSearchChild)
    {
        try
        {
            if (isSearchChild)
            {
                // The pattern is matched against directory names, at every level when
                // isSearchChild is true.
                return System.IO.Directory.GetDirectories(directoryPath, searchPattern, System.IO.SearchOption.AllDirectories);
            }
            else
            {
                return System.IO.Directory.GetDirectories(directoryPath, searchPattern, System.IO.SearchOption.TopDirectoryOnly);
            }
        }
        catch (System.IO.IOException ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// 向文本文件写入内容
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="content"></param>
    public static void WriteText(string filePath, string content)
    {
        // Replaces any existing content; File.WriteAllText writes UTF-8 without a byte order mark.
        System.IO.File.WriteAllText(filePath, content);
    }

    /// <summary>
    /// 向文本文件尾部追加内容
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="content"></param>
    public static void AppendText(string filePath, string content)
    {
        // Creates the file if it is absent.
        System.IO.File.AppendAllText(filePath, content);
    }

    /// <summary>
    /// 复制文件，目标已存在则覆盖
    /// </summary>
    /// <param name="sourceFilePath">源文件绝对路径</param>
    /// <param name="destFilePath">目标文件路径</param>
    public static void Copy(string sourceFilePath, string destFilePath)
    {
        // true lets the copy overwrite an existing destFilePath.
        System.IO.File.Copy(sourceFilePath, destFilePath, true);
    }

    /// <summary>
    /// 剪切文件
    /// </summary>
    /// <param name="sourceFilePath">要剪切文件的绝对路径</param>
    /// <param name="descDirectoryPath">目标文件目录</param>
    public static void Move(string sourceFilePath, string descDirectoryPath)
    {
        // Only the file name is kept, so the file lands directly in descDirectoryPath under its
        // own name.
        string fileName = GetFileName(sourceFilePath);
        // If the target directory does not exist, nothing happens and no error is raised.
        if (IsExistDirectory(descDirectoryPath))
        {
            // The path is built with the platform separator, so it forms a nested path on every
            // platform.
            if (IsExistFile(Path.Combine(descDirectoryPath, fileName)))
            {
                // File.Move fails when the target exists, so a file of the same name there is
                // deleted first.
                DeleteFile(Path.Combine(descDirectoryPath, fileName));
            }
            System.IO.File.Move(sourceFilePath, Path.Combine(descDirectoryPath, fileName));
        }
    }

    /// <summary>
    /// 拷贝文件夹
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    public static void CopyDirectory(string from, string to)
    {
        try
        {
            // Ends to with a separator so the plain concatenations below form child paths; an
            // empty to throws here and lands in the catch.
            if (to[to.Length - 1] != Path.DirectorySeparatorChar)
                to += Path.DirectorySeparatorChar;

            if (!Directory.Exists(to))
                Directory.CreateDirectory(to);

            // Returns both files and subdirectories, and Directory.Exists below tells them apart.
            String[] strs = Directory.GetFileSystemEntries(from);

            foreach (String str in strs)
            {
                if (Directory.Exists(str))
                    CopyDirectory(str, to + Path.GetFileName(str));
                else
                {
                    // Files already at the target are overwritten.
                    File.Copy(str, to + Path.GetFileName(str), true);
                }
            }
        }
        catch (System.Exception ex)
        {
            // Errors are logged and not thrown, so the call returns normally after a failure.
            GameUtil.LogError("拷贝文件夹出错" + ex.Message);
        }
    }

    public static void MoveFileOrDirectory(string from, string to)
    {
    }

    /// <summary>
    /// 将Stream转换成byte[]数组
    /// </summary>
    public static byte[] StreamToBytes(System.IO.Stream stream)
    {
        // Needs a stream whose Length is known; a single Read call fills a buffer sized to that
        // length.
        try
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, Convert.ToInt32(stream.Length));
            return bytes;
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            // The stream is closed in every case, so the caller must not use it afterward.
            stream.Close();
        }
    }

    /// <summary>
    /// 将文件转换成byte[]数组
    /// </summary>
    /// <param name="filePath">文件路径</param>
    /// <returns>byte[]数组</returns>
    public static byte[] FileToBytes(string filePath)
    {
        //获取文件大小
        int fileSize = FileTools.GetFileSize(filePath);
        // The buffer size comes from GetFileSize, taken before the file is opened.
        byte[] buffer = new byte[fileSize];
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
        // Opening sits outside the try, so a missing or locked file throws to the caller instead
        // of giving null.
        System.IO.FileStream fileStream = fileInfo.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read);
        try
        {
            fileStream.Read(buffer, 0, fileSize);
            return buffer;
        }
        catch (System.IO.IOException)
        {
            // Only an IOException during the read turns into null; other exceptions propagate.
            return null;
        }
        finally
        {
            fileStream.Close();
        }
    }

    /// <summary>
    /// 将文本文件的所有内容读出来（默认编码方式）
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static string FileToString(string filePath)
    {
        return FileToString(filePath, System.Text.Encoding.Default);
    }
    /// <summary>
    /// 将文本文件的所有内容读出来
    /// </summary>
    /// <param name="filePath">绝对路径</param>
    /// <param name="encoding">编码方式</param>
    /// <returns></returns>
    public static string FileToString(string filePath, System.Text.Encoding encoding)
    {
        // This StreamReader constructor still honours a byte order mark in the file over the given
        // encoding.
        System.IO.StreamReader reader = new System.IO.StreamReader(filePath, encoding);
        try
        {
            return reader.ReadToEnd();
        }
        catch (System.Exception ex)
        {
            throw ex;
        }
        finally
        {
            reader.Close();
        }
    }

    public static bool Save(string path, byte[] bytes)
    {
        // A null array means remove: the file is deleted if present and true is returned.
        if (bytes == null)
        {
            if (File.Exists(path)) File.Delete(path);
            return true;
        }

        FileStream fs = null;
        try
        {
            // Only a failure to create or open the file returns false; File.Create truncates an
            // existing file.
            fs = File.Create(path);
        }
        catch (System.Exception)
        {
            return false;
        }

        // Write errors here are not caught and propagate to the caller.
        fs.Write(bytes, 0, bytes.Length);
        fs.Close();
        return true;
    }

    /// <summary>
    /// 获取指定文件中的文件名(包含扩展名)
    /// </summary>
    /// <param name="filePath">文件的绝对路径</param>
    /// <returns></returns>
    public static string GetFileName(string filePath)
    {
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
        // Name is the last path segment, so a path ending in a.txt gives a.txt; the file need not
        // exist.
        return fileInfo.Name;
    }

    /// <summary>
    /// 获取文件名（不包含扩展名）
    /// </summary>
    /// <param name="filePath">文件的绝对路径</param>
    /// <returns></returns>
    public static string GetFileNameNoExtension(string filePath)
    {
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
        // Cuts at the last dot, so a.b.txt gives a.b.
        return System.IO.Path.GetFileNameWithoutExtension(fileInfo.Name);
    }

    /// <summary>
    /// 获取文件夹的名称
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static string GetDiretoryName(string filePath)
    {
        System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(filePath);
        // Returns the last segment of the path, so a file path gives the file's name.
        return directoryInfo.Name;
    }

    /// <summary>
    /// 获取扩展名
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static string GetExtension(string filePath)
    {
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
        // Extension includes the dot, for example .txt, and is empty when the name has none.
        return fileInfo.Extension;
    }

    /// <summary>
    /// 清空文件夹
    /// </summary>
    /// <param name="directoryPath"></param>
    public static void ClearDirectory(string directoryPath)
    {
        // Removes the contents but keeps the directory itself; a missing directory is a no-op.
        if (IsExistDirectory(directoryPath))
        {
            foreach (string path in GetFileNames(directoryPath))
            {
                DeleteFile(path);
            }
            foreach (string path in GetDirectories(directoryPath))
            {
                DeleteDirectory(path);
            }
        }
    }

    /// <summary>
    /// 清空文件中的所有内容
    /// </summary>
    /// <param name="filePath"></param>
    public static void ClearFile(string filePath)
    {
        // File.Delete does not throw for a missing file, so this also creates an empty file where
        // none existed.
        System.IO.File.Delete(filePath);
        CreateFile(filePath);
    }

    /// <summary>
    /// 删除文件
    /// </summary>
    /// <param name="filePath"></param>
    public static void DeleteFile(string filePath)
    {
        if (IsExistFile(filePath))
        {
            System.IO.File.Delete(filePath);
        }
    }

    /// <summary>
    /// 删除文件夹
    /// </summary>
    /// <param name="directoryPath"></param>
    public static void DeleteDirectory(string directoryPath, System.Action deleteCallBack = null)
    {
        // A missing directory is skipped without error.
        if (IsExistDirectory(directoryPath))
        {
            string[] fileNames = System.IO.Directory.GetFiles(directoryPath);
            string[] directoryNames = System.IO.Directory.GetDirectories(directoryPath);
            //将文件夹下的文件设为可读写，删除
            foreach (string fileName in fileNames)
            {
                // Resetting attributes to Normal lets read-only files be deleted.
                System.IO.File.SetAttributes(fileName, System.IO.FileAttributes.Normal);
                System.IO.File.Delete(fileName);
                if (deleteCallBack != null)
                {
                    // The callback fires once per deleted file at every depth and never for
                    // directories.
                    deleteCallBack();
                }
            }
            //递归删除文件夹
            foreach (string directoryName in directoryNames)
            {
                DeleteDirectory(directoryName, deleteCallBack);
            }
            // false requires the directory to be empty, which the two loops above have made it.
            System.IO.Directory.Delete(directoryPath, false);
        }
    }
    #endregion
}
