using ICSharpCode.SharpZipLib.Zip;

namespace CSharpZip
{
    public static class GZipInterface
    {
        // Unpacks every entry of the .zip archive into targetDir, keeping its folders and
        // overwriting files already there; a null filter takes every entry.
        public static void ExtractZip(string zipFile, string targetDir, string filter)
        {
            new FastZip().ExtractZip(zipFile, targetDir, filter);
        }
    }
}
