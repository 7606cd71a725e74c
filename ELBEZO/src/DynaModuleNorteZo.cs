using Microsoft.Win32;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Windows;

namespace ELBEZO
{
    /// <summary>
    /// Locates, loads and starts the native adaptor. All state is static and cached for the life of
    /// the process.
    /// </summary>
    internal class DynaModuleNorteZo
    {
        private static string m_strBinPathDM = string.Empty;
        private static Random? m_random = null;
        private static bool m_SetupOK = false;
        private static bool m_TeltaliaModulesStartOK = false;
        private static Assembly? m_assemblyAdaptor = null;
        public static void Setup()
        {
            if (m_SetupOK)
                return;
            // The resolver can be set only once per assembly, so the m_SetupOK guard keeps a
            // second call from throwing. On .NET Framework and Mono the adaptor is found by the
            // default search, beside the assembly.
#if NETCOREAPP
            NativeLibrary.SetDllImportResolver(
                assembly: Assembly.GetExecutingAssembly(),
                resolver: DllImportResolver
            );
#endif
            m_SetupOK = true;
        }
#if NETCOREAPP
        static IntPtr DllImportResolver(string libraryName, Assembly assembly,
                                DllImportSearchPath? searchPath)
        {
            // Only adaptor names are redirected to the installed path; returning IntPtr.Zero lets
            // the runtime use its default search for every other library.
            if (libraryName.StartsWith("DgPiAdaptor"))
            {
                string path = GetAdaptorPath();
                // NativeLibrary.Load throws if the file is missing, which includes an empty bin
                // path when the registry lookup failed.
                return NativeLibrary.Load(path);
            }
            return IntPtr.Zero;
        }
#endif
        public static string GetAdaptorPath()
        {
            string strBinPath = GetBinPath();
            string strModuleName = "DgPiAdaptor.dll";
            return Path.Combine(strBinPath, strModuleName);
        }
        public static Assembly? MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("DgPiAdaptor"))
            {
                if (m_assemblyAdaptor == null)
                {
                    string strAdaptorPath = GetAdaptorPath();
                    // Loaded once and reused, so repeated resolve events return the same Assembly
                    // instance.
                    m_assemblyAdaptor = Assembly.LoadFile(strAdaptorPath);
                }
                return m_assemblyAdaptor;
            }
            return null;
        }
        public static void StartTeltaliaModulesSafe()
        {
            if (!m_SetupOK)
                Setup();
            if (m_TeltaliaModulesStartOK)
                return;
            // Called only once per process; the flag is set after the call, so an exception here
            // leaves the next call free to retry.
            DgPi.DgPi_Voi_Voi1_15(string.Empty, IntPtr.Zero, "StartTELTALIA");
            m_TeltaliaModulesStartOK = true;
        }
        public static string GetBinPath()
        {
            // Only a non-empty result is cached, so a failed lookup is retried on every call.
            if (m_strBinPathDM != string.Empty)
                return m_strBinPathDM;
            RegistryKey? key = Registry.LocalMachine;
            RegistryKey? keyServer = key.OpenSubKey("SOFTWARE\\Classes\\CLSID\\{1BF74BAF-DAB3-4A68-A6EC-409E7AAA24BB}\\InprocServer32");
            if (keyServer == null)
            {
                // Falls back to the 32-bit registry view when the native view has no entry.
                keyServer = key.OpenSubKey("SOFTWARE\\WOW6432Node\\Classes\\CLSID\\{1BF74BAF-DAB3-4A68-A6EC-409E7AAA24BB}\\InprocServer32");
                if (keyServer == null)
                    return string.Empty;
            }
            string strPath = (string?)keyServer.GetValue(string.Empty) ?? string.Empty;
            keyServer.Dispose();
            if ((strPath == null) || (strPath == string.Empty))
                return string.Empty;
            // The trailing backslash lets callers append a file name by concatenation, as
            // DesignModePainter does.
            m_strBinPathDM = Path.GetDirectoryName(strPath) + @"\";
            return m_strBinPathDM;
        }

        public static Random GetRandom()
        {
            if (m_random == null)
                m_random = new Random();
            return m_random;
        }

        public static bool IsInstalled()
        {
            string strRoot = RegistryDg.GetInstallationPath();
            // Shorter than four characters cannot hold a drive root plus a folder, so it is
            // treated as not installed.
            if (strRoot.Length < 4)
                return false;
            string strSamplex = strRoot + @"Bin\SamplEx.exe";
            if (!File.Exists(strSamplex))
                return false;
            Process ?proc = Process.Start(strSamplex, "/DGKCDTSC");
            // Blocks with no timeout until the check process exits; ExitCode 0 means the
            // installation is valid.
            if (proc != null && !proc.HasExited)
                proc.WaitForExit();
            if (proc == null)
                return false;
            return proc.ExitCode == 0;
        }
    }
}
