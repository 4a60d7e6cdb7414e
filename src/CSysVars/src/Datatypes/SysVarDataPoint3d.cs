using System;
using System.Globalization;
using Autodesk.AutoCAD.Geometry;

namespace CSysVars
{
  /// <summary>
  /// Datenklasse für Systemvariable (Punkt-Datentyp 3d)
  /// </summary>
  public class SysVarDataPoint3d : SysVarData
  {
  protected Point3d m_valL; // Punkt3d linkes Dokument
  protected Point3d m_valR; // Punkt3d rechtes Dokument

  /// <summary>
  /// ValueR defaults to the origin until assigned.
  /// </summary>
  public SysVarDataPoint3d(string label, bool ronly, string descr, Point3d valL) : base(label, ronly, descr)
  {
    this.m_valL = valL;
  }

  public SysVarDataPoint3d(string label, bool ronly, Point3d valL) : base(label, ronly)
  {
    this.m_valL = valL;
  }

  /// <summary>
  /// Wert im linken Dokument
  /// </summary>
  public Point3d ValueL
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
  public Point3d ValueR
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
    // The format "(X Y Z)", with single spaces, is what Utils.StringToPoint3d parses back; e.g.
    // "(0 0 1.25)". The schema types this only as a string, so the format is checked nowhere but
    // in parsing.
    return "(" + this.m_valL.X.ToString(CultureInfo.InvariantCulture) + " " + this.m_valL.Y.ToString(CultureInfo.InvariantCulture) + " " + this.m_valL.Z.ToString(CultureInfo.InvariantCulture) + ")";
  }

  /// <summary>
  /// String-Representation des Wertes im rechten Dokument
  /// </summary>
  /// <returns>String-Representation</returns>
  public override string StrValueR()
  {
    return "(" + this.m_valR.X.ToString(CultureInfo.InvariantCulture) + " " + this.m_valR.Y.ToString(CultureInfo.InvariantCulture) + " " + this.m_valR.Z.ToString(CultureInfo.InvariantCulture) + ")";
  }

  /// <summary>
  /// Gibt an ob die im linken und rechten Dokument gespeicherten Werte gleich sind
  /// </summary>
  public override bool EqualValues()
  {
    // Equal means identical formatted text for all three coordinates.
    return (this.StrValueL() == this.StrValueR());
  }

  /// <summary>
  /// Bezeichnung des Datentyps
  /// </summary>
  /// <returns>Datentyp-Name</returns>
  public override string typeStr()
  {
    return "Punkt3d";
  }
  }
}
