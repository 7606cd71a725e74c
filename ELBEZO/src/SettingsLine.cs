/*
 * One line of a settings file: a name and value, optionally followed by a comment, or a comment
 * alone when the name is empty.
 */
namespace ELBEZO {
  public class SettingsLine {
    public string m_strFieldName;
    public string m_strValue;
    public string m_strComment;
    public SettingsLine() {
      m_strComment = string.Empty;
      m_strFieldName = string.Empty;
      m_strValue = string.Empty;
    }
    public SettingsLine(string strComment) {
      m_strComment = strComment;
      m_strFieldName = string.Empty;
      m_strValue = string.Empty;
    }
    public SettingsLine(string strName, string strValue) {
      m_strFieldName = strName;
      m_strValue = strValue;
      m_strComment = string.Empty;
    }

    private void PadRightMakeLength(ref string str, int length, char ch) {

      // Only lengthens: a string already at or past length is left as it is.
      int charsToAdd = length - str.Length;
      if (charsToAdd <= 0)
        return;
      str += new string(ch, charsToAdd);
    }
    public string GetLine() {
      return GetLine(true);
    }
    public string GetLine(bool newLine) {
      // Pads the name to 23 characters before "=", then to 27 before the value, and to 46 before a
      // trailing comment. For example, name "Width" gets 18 spaces, "=", then 3 spaces before the
      // value; a name of 23 or more characters gets no padding.
      string strLine = m_strFieldName;
      if (m_strFieldName != string.Empty) {
        PadRightMakeLength(ref strLine, 23, ' ');
        strLine += "=";
        PadRightMakeLength(ref strLine, 27, ' ');
        strLine += m_strValue;
        if (m_strComment != string.Empty)
          PadRightMakeLength(ref strLine, 46, ' ');
      }
      if (m_strComment != string.Empty) {
        // The comment is appended verbatim, so any comment marker must already be part of
        // m_strComment.
        strLine += m_strComment;
      }
      if (newLine)
        strLine += "\n";
      return strLine;
    }
  }
}
