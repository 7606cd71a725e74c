/*
 * Keeps settings as an ordered list of SettingsLine entries, name and value pairs or comment
 * lines, which Save writes out in list order. Set adds a line only for a name not yet present;
 * subclasses override Set to parse values into their members and GetValueString to turn members
 * back into text. Save first refreshes the value of every named line from GetValueString, then
 * writes each line. The Set* helpers parse text into a referenced member and the Get*String
 * helpers format values the way those helpers read them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace ELBEZO {
  internal class SettingsFile {
    public SettingsFile() {
      m_lines = new List<SettingsLine>();
    }

    public void SetBool(ref bool member, string strValue) {
      // Only "1", "True" and "true" count as true; any other text, including "TRUE" or an empty
      // string, sets false.
      member = (strValue == "1" || strValue == "True" || strValue == "true");
    }
    public bool SetColor(ref Color clr, string strValue) {

      // Expects space-separated components in the range 0..1, with a dot decimal whatever the
      // culture, each scaled by 255 and truncated. For example, 0.5 gives 127. Extra parts are
      // ignored.
      string[] parts = strValue.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      if (parts.Length < 3)
        return false;

      int[] col = new int[3];
      for (int i = 0; i < 3; i++) {
        // float.Parse throws on bad text. A value above 1 makes Color.FromArgb throw.
        float f = float.Parse(parts[i], CultureInfo.InvariantCulture);
        col[i] = (int)(f * 255);
      }
      clr = Color.FromArgb(col[0], col[1], col[2]);
      return true;
    }
    public bool SetInt(ref int member, string strValue) {
      // int.Parse uses the current culture and throws on text that isn't an integer or overflows;
      // the result is true whenever it returns.
      member = int.Parse(strValue);
      return true;
    }
    public bool SetDouble(ref double member, string strValue) {
      // Unlike SetColor, this parses with the current culture, so the expected decimal separator
      // depends on the machine's settings.
      member = double.Parse(strValue);
      return true;
    }

    public SettingsLine FindSetting(string strName) {
      // Linear search returning the first line whose name matches exactly, case included.
      foreach (SettingsLine pLine in m_lines) {
        if (pLine.m_strFieldName == strName)
          return pLine;
      }
      return null;
    }

    public virtual SettingsLine Set(string strName, string strValue) {
      // An existing line comes back with its stored value unchanged; strValue only fills a newly
      // added line, so Set creates no duplicate names.
      SettingsLine pLine = FindSetting(strName);
      if (pLine == null) {
        pLine = new SettingsLine(strName, strValue);
        m_lines.Add(pLine);
      }

      return pLine;
    }

    private bool m_bDummy;
    private ref bool GetBool(string strName) {
      return ref m_bDummy;
    }

    private void SetBoolEx(string strName, bool bValue) {
      SettingsLine pLine = FindSetting(strName);
      if (pLine == null)
        return;

      GetBool(strName) = bValue;
      pLine.m_strValue = bValue ? "true" : "false";
    }
    public static string GetIntString(int nVal) {
      return nVal.ToString();
    }

    public static string GetBoolString(bool bVal) {
      // Lowercase words, which SetBool reads back as the same value.
      if (bVal)
        return "true";
      else
        return "false";
    }

    /// <summary>
    /// Writes the components space-separated, as SetColor reads them, each in full with a dot
    /// decimal, so the string parses back into the same colour.
    /// </summary>
    public static string GetColorString(Color clr, bool bIncludeAlpha) {
      float r = ((float)clr.R) / 255.0f;
      float g = ((float)clr.G) / 255.0f;
      float b = ((float)clr.B) / 255.0f;
      // SetColor reads only three parts, so a written alpha is not read back.
      if (bIncludeAlpha) {
        float a = ((float)clr.A) / 255.0f;
        return (r.ToString("R", CultureInfo.InvariantCulture) + " " + g.ToString("R", CultureInfo.InvariantCulture) + " " + b.ToString("R", CultureInfo.InvariantCulture) + " " + a.ToString("R", CultureInfo.InvariantCulture));
      }
      else
        return (r.ToString("R", CultureInfo.InvariantCulture) + " " + g.ToString("R", CultureInfo.InvariantCulture) + " " + b.ToString("R", CultureInfo.InvariantCulture));
    }
    public virtual string GetValueString(string strName) {
      return string.Empty;
    }

    private void UpdateLines() {
      foreach (SettingsLine pLine in m_lines) {
        // Lines with no name are comment lines and keep their text.
        if (pLine.m_strFieldName == string.Empty)
          continue;
        pLine.m_strValue = GetValueString(pLine.m_strFieldName);
      }
    }
    public bool Save(string strFilePath) {
      this.UpdateLines();

      // StreamWriter on a path creates the file or overwrites an existing one; IO failures throw
      // rather than return false.
      using (StreamWriter sw = new StreamWriter(strFilePath)) {
        foreach (SettingsLine pLine in m_lines) {
          // GetLine(false) adds no newline because WriteLine supplies the line terminator.
          string strLine = pLine.GetLine(false);
          sw.WriteLine(strLine);
        }
      }
      return true;
    }
    /// <summary>
    /// List order is insertion order and so the order lines are written.
    /// </summary>
    public List<SettingsLine> m_lines;
  }
}
