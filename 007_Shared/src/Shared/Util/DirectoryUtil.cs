namespace Shared.Util;

public static class DirectoryUtil
{
    /// <summary>
    /// Copies every file and subfolder of source into destination, creating folders as needed.
    /// Existing files are replaced only when overwrite is true.
    /// </summary>
    public static void CopyDirectory(string sourceDirectory, string destinationDirectory, bool overwrite)
    {
        var source = new DirectoryInfo(sourceDirectory);
        if (!source.Exists)
        {
            return;
        }
        Directory.CreateDirectory(destinationDirectory);
        foreach (var file in source.GetFiles())
        {
            var target = Path.Combine(destinationDirectory, file.Name);
            if (overwrite || !File.Exists(target))
            {
                file.CopyTo(target, overwrite);
            }
        }
        foreach (var directory in source.GetDirectories())
        {
            CopyDirectory(directory.FullName, Path.Combine(destinationDirectory, directory.Name), overwrite);
        }
    }
}
