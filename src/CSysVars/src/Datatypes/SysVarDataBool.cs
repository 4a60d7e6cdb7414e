using System;

namespace CSysVars
{
  /// <summary>
  /// Datenklasse für Systemvariable (Boolean-Datentyp)
  /// </summary>
  public class SysVarDataBool : SysVarData
  {
    protected bool m_valL; // Boolean linkes Dokument
    protected bool m_valR; // Boolean rechtes Dokument

    /// <summary>
    /// ValueR starts as false, so EqualValues compares against false until the right side is
    /// assigned.
    /// </summary>
    public SysVarDataBool(string label, bool ronly, string descr, bool valL) : base(label, ronly, descr)
    {
      this.m_valL = valL;
    }

    public SysVarDataBool(string label, bool ronly, bool valL) : base(label, ronly)
    {
      this.m_valL = valL;
    }

    /// <summary>
    /// Wert im linken Dokument
    /// </summary>
    public bool ValueL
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
    public bool ValueR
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
      // bool.ToString yields "True" or "False". These are exactly the two forms the XSD Boolean
      // pattern accepts, so changing the format breaks validation of saved files.
      return this.m_valL.ToString();
    }

    /// <summary>
    /// String-Representation des Wertes im rechten Dokument
    /// </summary>
    /// <returns>String-Representation</returns>
    public override string StrValueR()
    {
      return this.m_valR.ToString();
    }

    /// <summary>
    /// Gibt an ob die im linken und rechten Dokument gespeicherten Werte gleich sind
    /// </summary>
    public override bool EqualValues()
    {
      return (this.m_valL == this.m_valR);
    }

    /// <summary>
    /// Bezeichnung des Datentyps
    /// </summary>
    /// <returns>Datentyp-Name</returns>
    public override string typeStr()
    {
      // Also serves as the XSD simple-type name and the fixed "datatype" attribute value, so it
      // must match the names in XmlUtils.
      return "Boolean";
    }
  }
}
