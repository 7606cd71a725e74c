/*
 * Holds the settings for one capture (model path, solid rendering, global axes, background colour,
 * pixel width and height) and maps them to named lines of the base SettingsFile. Set lets the base
 * find or add the named line, then parses the text into the matching member; GetValueString
 * formats a member back for Save. InitFromMembers registers a line for every member so a later
 * Save writes all six. On an existing line Set changes only the member, and Save refreshes the
 * line's text from it.
 */
using System.Drawing;

namespace ELBEZO {
  internal class SettingsCapture : SettingsFile {
    public string m_strModelPath = string.Empty;
    public bool m_bRenderSolid = true;
    public bool m_bShowGlobalAxes;
    public Color m_clrBackgr;
    public int m_pxWidth;
    public int m_pxHeight;
    public SettingsCapture() {
      m_clrBackgr = Color.FromArgb(199, 245, 255);
    }

    public override SettingsLine Set(string strName, string strValue) {
      SettingsLine pLine = base.Set(strName, strValue);
      if (pLine == null)
        return null;

      if (strName == "ModelPath") {
        m_strModelPath = strValue;
        return pLine;
      }
      if (strName == "RenderSolid") {
        this.SetBool(ref m_bRenderSolid, strValue);
        return pLine;
      }
      else if (strName == "ShowGlobalAxes") {
        this.SetBool(ref m_bShowGlobalAxes, strValue);
        return pLine;
      }
      else if (strName == "ColorBackgr") {
        SetColor(ref m_clrBackgr, strValue);
        return pLine;
      }
      else if (strName == "Width") {
        this.SetInt(ref m_pxWidth, strValue);
        return pLine;
      }
      else if (strName == "Height") {
        this.SetInt(ref m_pxHeight, strValue);
        return pLine;
      }
      // Unrecognised names still get a line holding the given text, but no member changes.
      return pLine;
    }
    public override string GetValueString(string strName) {
      if (strName == "ModelPath")
        return m_strModelPath;

      if (strName == "RenderSolid")
        return GetBoolString(m_bRenderSolid);
      if (strName == "ShowGlobalAxes")
        return GetBoolString(m_bShowGlobalAxes);
      else if (strName == "ColorBackgr")
        return GetColorString(m_clrBackgr, false);
      else if (strName == "Width")
        return GetIntString(m_pxWidth);
      else if (strName == "Height")
        return GetIntString(m_pxHeight);

      // Unknown names format as empty, so Save writes their lines with an empty value.
      return string.Empty;
    }

    public void InitFromMembers() {
      this.Set("ModelPath", m_strModelPath);
      this.Set("RenderSolid", GetBoolString(m_bRenderSolid));
      this.Set("ShowGlobalAxes", GetBoolString(m_bShowGlobalAxes));
      this.Set("ColorBackgr", GetColorString(m_clrBackgr, false));
      this.Set("Width", GetIntString(m_pxWidth));
      this.Set("Height", GetIntString(m_pxHeight));
    }
  }
}
