using System;

namespace CSysVars
{
  /// <summary>
  /// Datenklasse für Systemvariable (Ganzzahl-Datentyp)
  /// </summary>
  public class SysVarDataInt : SysVarData
  {
    protected int m_valL; // int-Wert linkes Dokument
    protected int m_valR; // int-Wert rechtes Dokument
    
    /// <summary>
    /// ValueR defaults to 0 until assigned.
    /// </summary>
    public SysVarDataInt(string label, bool ronly, string descr, int valL) : base(label, ronly, descr)
    {
      this.m_valL = valL;
    }

    public SysVarDataInt(string label, bool ronly, int valL) : base(label, ronly)
    {
      this.m_valL = valL;
    }

    /// <summary>
    /// Wert im linken Dokument
    /// </summary>
    public int ValueL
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
    public int ValueR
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
      // Integers compare directly. The floating-point types compare their formatted text instead.
      return (this.m_valL == this.m_valR);
    }

    /// <summary>
    /// Bezeichnung des Datentyps
    /// </summary>
    /// <returns>Datentyp-Name</returns>
    public override string typeStr()
    {
      // Maps to the xs:integer-based simple type in the generated schema.
      return "Ganzzahl";
    }
  }
}
