using System;
using System.Globalization;

namespace CSysVars
{
  /// <summary>
  /// Datenklasse für Systemvariable (Fließkommazahl-Datentyp)
  /// </summary>
  public class SysVarDataDouble : SysVarData
  {
    protected double m_valL; // double-Wert linkes Dokument
    protected double m_valR; // double-Wert rechtes Dokument
    
    /// <summary>
    /// ValueR defaults to 0.0 until assigned.
    /// </summary>
    public SysVarDataDouble(string label, bool ronly, string descr, double valL) : base(label, ronly, descr)
    {
      this.m_valL = valL;
    }

    public SysVarDataDouble(string label, bool ronly, double valL) : base(label, ronly)
    {
      this.m_valL = valL;
    }

    /// <summary>
    /// Wert im linken Dokument
    /// </summary>
    public double ValueL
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
    public double ValueR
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
      // InvariantCulture keeps '.' as the separator whatever the user's locale, so 2.5 is written
      // as "2.5", never "2,5". This is the form the XML file and xs:double expect.
      return this.m_valL.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// String-Representation des Wertes im rechten Dokument
    /// </summary>
    /// <returns>String-Representation</returns>
    public override string StrValueR()
    {
      return this.m_valR.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Gibt an ob die im linken und rechten Dokument gespeicherten Werte gleich sind
    /// </summary>
    public override bool EqualValues()
    {
      // Equality compares the formatted text, not the doubles. Values that print identically count
      // as equal, and NaN on both sides compares equal here, unlike with ==.
      return (this.StrValueL() == this.StrValueR());
    }

    /// <summary>
    /// Bezeichnung des Datentyps
    /// </summary>
    /// <returns>Datentyp-Name</returns>
    public override string typeStr()
    {
      return "Fließkommazahl";
    }
  }
}
