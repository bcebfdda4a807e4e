using System.IO;

/// <summary>
/// Util tools used to simplify directory read and write.
/// </summary>
public class DirectoryUtil
{
    /// <summary>
    /// Split char during path analysis, directory in our resource base path use '/' to split.
    /// </summary>
    public const string PATH_SPLIT_CHAR = "/";

    /// <summary>
    /// Create directory specified by inputed path.
    /// </summary>
    public static bool CreateDirectory(string path, string basePath)
    {
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }
        // Splitting "a/b/file.txt" gives three parts; the loop skips the last one, so only
        // basePath/a and basePath/a/b are created.
        string[] szParts = path.Split(PATH_SPLIT_CHAR.ToCharArray());
        string szDirectory = basePath;
        for (int i = 0; i < szParts.Length - 1; i++)
        {
            // Empty parts from leading, trailing or doubled slashes are skipped rather than adding
            // empty path segments.
            if (string.IsNullOrEmpty(szParts[i]))
            {
                continue;
            }
            szDirectory = szDirectory + PATH_SPLIT_CHAR + szParts[i];
            DirectoryInfo kDirectoryInfo = new DirectoryInfo(szDirectory);
            if (!kDirectoryInfo.Exists)
            {
                kDirectoryInfo.Create();
            }
        }
        return true;
    }

    /// <summary>
    /// Delete directory specified by inputed path
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static bool DeleteDirectory(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }

        string dir = path;

        DirectoryInfo kDirectoryInfo = new DirectoryInfo(dir);

        if (!kDirectoryInfo.Exists)
        {
            return false;
        }

        FileInfo[] fis = kDirectoryInfo.GetFiles();

        foreach (FileInfo fi in fis)
        {
            // Attributes are reset to Normal first so read-only files can be deleted.
            File.SetAttributes(fi.FullName, FileAttributes.Normal);

            fi.Delete();
        }

        DirectoryInfo[] dis = kDirectoryInfo.GetDirectories();

        foreach (DirectoryInfo di in dis)
        {
            DeleteDirectory(di.FullName);
            // The recursive call normally removes the child already; this check deletes it only if
            // it is still there.
            if (Directory.Exists(di.FullName))
            {
                di.Delete();
            }
        }

        kDirectoryInfo.Delete();

        return true;
    }
}
