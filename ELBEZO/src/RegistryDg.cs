using System.IO;

namespace ELBEZO
{
    /// <summary>
    /// Reads the installation from the registry entry that DynaModuleNorteZo.GetBinPath reads.
    /// </summary>
    internal static class RegistryDg
    {
        /// <summary>
        /// The installation root, the folder above the bin folder, ending in a separator; empty when
        /// the entry is missing.
        /// </summary>
        public static string GetInstallationPath()
        {
            string strBinPath = DynaModuleNorteZo.GetBinPath();
            if (strBinPath == string.Empty)
                return string.Empty;
            string? strRoot = Path.GetDirectoryName(strBinPath.TrimEnd('\\', '/'));
            return string.IsNullOrEmpty(strRoot) ? string.Empty : strRoot + @"\";
        }
    }
}
