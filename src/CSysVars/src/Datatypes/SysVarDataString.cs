using System;

namespace CSysVars
{
  /// <summary>
  /// Datenklasse für Systemvariable (String-Datentyp)
  /// </summary>
  public class SysVarDataString : SysVarData
  {
    protected string m_valL; // Zeichenkette linkes Dokument
    protected string m_valR; // Zeichenkette rechtes Dokument
    
    public SysVarDataString(string label, bool ronly, string descr, string valL) : base(label, ronly, descr)
    {
      this.m_valL = valL;
    }

    public SysVarDataString(string label, bool ronly, string valL) : base(label, ronly)
    {
      this.m_valL = valL;
    }

    /// <summary>
    /// Wert im linken Dokument
    /// </summary>
    public string ValueL
    {
      get
      {
        return this.m_valL;
      }
      set
      {
        this.m_valL = value;
      }
    }

    /// <summary>
    /// Wert im rechten Dokument
    /// </summary>
    public string ValueR
    {
      get
      {
        return this.m_valR;
      }
      set
      {
        this.m_valR = value;
      }
    }

    /// <summary>
    /// String-Representation des Wertes im linken Dokument
    /// </summary>
    /// <returns>String-Representation</returns>
    public override string StrValueL()
    {
      // The quotes are for display only. A null value concatenates as empty, so null and "" both
      // show as two quotes, yet EqualValues still tells them apart.
      return "\"" + this.m_valL + "\"";
    }

    /// <summary>
    /// String-Representation des Wertes im rechten Dokument
    /// </summary>
    /// <returns>String-Representation</returns>
    public override string StrValueR()
    {
      return "\"" + this.m_valR + "\"";
    }

    /// <summary>
    /// String-Representation des Wertes im linken Dokument ohne Quotes (")
    /// </summary>
    /// <returns>String-Representation</returns>
    public string UnquotedStrValueL()
    {
      // saveAsXml writes this unquoted form through WriteString, so XML special characters get
      // escaped.
      return this.m_valL;
    }

    /// <summary>
    /// String-Representation des Wertes im rechten Dokument ohne Quotes (")
    /// </summary>
    /// <returns>String-Representation</returns>
    public string UnquotedStrValueR()
    {
      return this.m_valR;
    }

    /// <summary>
    /// Gibt an ob die im linken und rechten Dokument gespeicherten Werte gleich sind
    /// </summary>
    public override bool EqualValues()
    {
      // Ordinal, case-sensitive comparison. Null equals only null.
      return (this.m_valL == this.m_valR);
    }

    /// <summary>
    /// Bezeichnung des Datentyps
    /// </summary>
    /// <returns>Datentyp-Name</returns>
    public override string typeStr()
    {
      // saveAsXml matches this literal to choose the escaped, unquoted write path. Renaming it
      // would send strings through WriteRaw.
      return "Zeichenkette";
    }
  }
}
