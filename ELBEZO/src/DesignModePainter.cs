/*
 * Paints a design-time preview of a model by running an external capture tool that renders it to a
 * PNG file, then caching and redrawing that image. OnPaint regenerates when no image is cached or
 * when SetPropsModified has stamped a time later than the last image. GenerateImage wraps
 * GenerateImageCore so that any exception is logged and turned into a fallback text drawing.
 * GenerateImageCore writes the public fields to a settings file, starts DgCapture.exe with its
 * path, waits, deletes the settings and loads the PNG beside them. DeleteImage releases the image
 * and removes its file, and it also runs from the finalizer.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace ELBEZO
{
    internal class DesignModePainter
    {
        public string m_strModelPath = string.Empty;
        private string m_strImagePath = string.Empty;
        public bool m_bRenderSolidDesign;
        public bool m_bShowGlobalAxesDesign;
        public Color m_BackColor;
        public int m_pxWidth;
        public int m_pxHeight;
        /// <summary>
        /// OnPaint compares this with m_timeImage, and a later property time marks the cached image
        /// as stale.
        /// </summary>
        private DateTime m_timeProperties;
        private Image ?m_img;
        private DateTime m_timeImage;

        public DesignModePainter()
        {
            m_timeProperties = DateTime.Now;
            // Starts at the earliest DateTime, so any property time counts as newer.
            m_timeImage = new DateTime(DateTime.MinValue.Ticks);
        }
        ~DesignModePainter()
        {
            DeleteImage();
        }
        public void SetPropsModified()
        {
            m_timeProperties = DateTime.Now;
        }
        void OnPaintSafeMode(Graphics g)
        {
            using System.Drawing.Font font = new System.Drawing.Font("Arial", 32);
            using System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.DarkRed);

            float x = 40.0F;
            float y = 40.0F;
            g.DrawString("DG Kernel Control", font, brush, x, y);
            g.DrawString("Safe design mode", font, brush, x, y + 70);
        }

        public void OnPaint(Graphics g)
        {
            if (m_img == null || m_timeProperties.CompareTo(m_timeImage) > 0 )
            {
                if(!GenerateImage(g))
                {
                    OnPaintSafeMode(g);
                    return;
                }
            }
            // After a fresh generation, GenerateImageCore has already drawn the image, so it is
            // drawn a second time in the same paint.
            if (m_img != null)
            {
                g.DrawImage(m_img, 0, 0);
            }
        }
        public void DeleteImage()
        {
            if (m_img != null)
            {
                // Failures are swallowed so that cleanup, which also runs from the finalizer,
                // never throws. Image.FromFile keeps the file locked until Dispose, so the file is
                // deleted only after the image is disposed.
                try
                {
                    m_img.Dispose();
                    if (m_strImagePath != string.Empty && File.Exists(m_strImagePath))
                        File.Delete(m_strImagePath);
                }
                catch(Exception)
                {
                }
            }
            // Cleared even when disposal failed, so the next paint regenerates the image.
            m_img = null;
        }
        bool GenerateImage(Graphics g)
        {
            bool bRes = false;
            try
            {
                bRes = GenerateImageCore(g);
            }
            catch(Exception ex)
            {
                LogFile log = new LogFile("DMP");
                log.Write(ex.Message);
                bRes = false;
            }
            return bRes;
        }
        bool GenerateImageCore(Graphics g)
        {
            // Clears the previous image first, so after any failure below m_img stays null and the
            // next OnPaint tries again.
            DeleteImage();
            bool bRes = false;
            SettingsCapture sets = new SettingsCapture();
            sets.m_strModelPath = m_strModelPath;
            sets.m_bRenderSolid = m_bRenderSolidDesign;
            sets.m_bShowGlobalAxes = m_bShowGlobalAxesDesign;
            sets.m_clrBackgr = m_BackColor;
            sets.m_pxWidth = m_pxWidth;
            sets.m_pxHeight = m_pxHeight;
            sets.InitFromMembers();
            // GetTempFileName creates an empty file for a free name; this path only changes its
            // extension, so that file is deleted at once. The PNG path is derived the same way, so
            // the tool writes next to the settings file.
            string strTempPath = Path.GetTempFileName();
            string strSettingsPath = Path.ChangeExtension(strTempPath, ".sts");
            File.Delete(strTempPath);
            LogFile ?log = null;
            if( sets.Save(strSettingsPath) )
            {
                // GetBinPath returns an empty string when the registry lookup fails, which leaves
                // only the bare file name for Process.Start.
                string strExePath = DynaModuleNorteZo.GetBinPath();
                strExePath += "DgCapture.exe";
                try
                {
                    using Process ?proc = Process.Start(strExePath, strSettingsPath);
                    if(proc == null)
                    {
                        if (log == null)
                            log = new LogFile("DMP");
                        log.Write(string.Format("Process.Start({0}, {1}) is null", strExePath, strSettingsPath));
                        return false;
                    }
                    // Waits at most 20000 ms, which is 20 seconds; the result of WaitForExit is
                    // not checked, so after a timeout the code still looks for the PNG.
                    int nMilisecTimeout = 20000;
                    if (proc != null && !proc.HasExited)
                        proc.WaitForExit(nMilisecTimeout);
                }
                catch(Exception ex)
                {
                    if (log == null)
                        log = new LogFile("DMP");
                    log.Write(string.Format("Process.Start({0}, {1}) exception: {2}", strExePath, strSettingsPath, ex.Message));
                    DeleteSettings(strSettingsPath);
                    return false;

                }
                // The tool is done with the settings, so they go before the image is loaded, which
                // may throw on an image the tool left half written.
                DeleteSettings(strSettingsPath);
                m_strImagePath = Path.ChangeExtension(strSettingsPath, ".png");
                if (File.Exists(m_strImagePath))
                {
                    m_img = System.Drawing.Image.FromFile(m_strImagePath);
                    g.DrawImage(m_img, 0, 0);
                    bRes = true;
                }
                else
                {
                    if (log == null)
                        log = new LogFile("DMP");
                    log.Write("Cant find the image " + m_strImagePath);
                    return false;
                }
            }
            else
            {
                if (log == null)
                    log = new LogFile("DMP");
                log.Write(string.Format("stgs.Save({0}) failed", strSettingsPath));
                return false;
            }

            // The time is stamped only on success; every failure returns earlier and leaves
            // m_timeImage unchanged.
            if(bRes)
                m_timeImage = DateTime.Now;
            return bRes;
        }
        /// <summary>
        /// Delete errors are logged rather than thrown, so a leftover settings file does not stop
        /// painting.
        /// </summary>
        void DeleteSettings(string strSettingsPath)
        {
            if(File.Exists(strSettingsPath))
            {
                try
                {
                    File.Delete(strSettingsPath);
                }
                catch(Exception ex)
                {
                    LogFile log = new LogFile("DMP");
                    log.Write(string.Format("File.Delete({0}) exception: {1}", strSettingsPath, ex.Message));
                }
            }
        }
    }
}
