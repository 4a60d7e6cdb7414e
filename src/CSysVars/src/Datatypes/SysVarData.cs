using System;
using Autodesk.AutoCAD.Geometry;

namespace CSysVars
{
  /// <summary>
  /// Datenklasse für Systemvariable
  /// </summary>
  public abstract class SysVarData
  {
    protected double m_epsilon = 1e-12; //Epsilon für Fließkommazahlen Vergleich

    private string m_label;       //Name der Variable
    private string m_descr;       //Beschreibung
    private bool m_ronly;         //Lesezugriff
    /// <summary>
    /// Constructors set only the metadata and the left value. The right value keeps its default
    /// until a caller assigns ValueR.
    /// </summary>
    public SysVarData(string label, bool ronly, string descr)
    {
      this.m_label = label;
      this.m_ronly = ronly;
      this.m_descr = descr;
    }

    public SysVarData(string label, bool ronly)
    {
      this.m_label = label;
      this.m_ronly = ronly;
      // Used when no description is supplied.
      this.m_descr = "Keine Beschreibung vorhanden";
    }

    /// <summary>
    /// String-Representation des Wertes im linken Dokument
    /// </summary>
    /// <returns>String-Representation</returns>
    public abstract string StrValueL();

    /// <summary>
    /// String-Representation des Wertes im rechten Dokument
    /// </summary>
    /// <returns>String-Representation</returns>
    public abstract string StrValueR();

    /// <summary>
    /// Gibt an ob die im linken und rechten Dokument gespeicherten Werte gleich sind
    /// </summary>
    public abstract bool EqualValues();

    /// <summary>
    /// Bezeichnung des Datentyps
    /// </summary>
    /// <returns>Datentyp-Name</returns>
    public abstract string typeStr();

    /// <summary>
    /// Name
    /// </summary>
    public string Label
    {
      get
      {
        return this.m_label;
      }
      set
      {
        this.m_label = value;
      }
    }

    /// <summary>
    /// Beschreibung
    /// </summary>
    public string Descr
    {
      get
      {
        return this.m_descr;
      }
      set
      {
        this.m_descr = value;
      }
    }

    /// <summary>
    /// Bypass für DIM-Variablen
    /// </summary>
    /// <returns>ist DIM-Variable?</returns>
    public bool IsDimVar()
    {
      // This is an ordinal, case-sensitive prefix test. Labels shorter than three characters make
      // Substring throw ArgumentOutOfRangeException, and a null label throws
      // NullReferenceException.
      return (this.m_label.Substring(0,3) == "DIM");
    }
  }
}
