using System;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CSysVars
{
  /// <summary>
  /// Converts between AutoCAD values and the bracketed text form the data classes produce.
  /// </summary>
  public class Utils
  {
    public Utils()
    {
    }

    /// <summary>
    /// Wandelt eine ObjectId in einen Namen um
    /// </summary>
    /// <param name="symId">
    /// A valid AutoCAD ObjectId
    /// </param>
    /// <returns>
    /// Returns the name associated with the ObjectId as a string,
		/// or null if the ObjectId is not valid
    /// </returns>
    public static string SymbolIdToName(ObjectId symId)
    {
      string name = null;
      using (DBObject obj = symId.Open(OpenMode.ForRead))
      {
        // Anything that is not a symbol table record leaves the name null.
        SymbolTableRecord rec = obj as SymbolTableRecord;
        if (rec != null)
        {
          name = rec.Name;
          rec.Close();
        }
      }
      return name;
    }
    
    /// <summary>
    /// String nach Point3d umwandeln
    /// </summary>
    /// <param name="str">String</param>
    /// <returns>Punkt</returns> 
    public static Point3d StringToPoint3d(string str)
    {
      //Die Klammern entfernen
      str = str.Substring(1, str.Length-2);

      //Punkt-Komponenten in einzelne Variablen umwandeln
      char[] splitChar = {' '};
      string[] splitArray = str.Split(splitChar, 3);
      // InvariantCulture matches the writer, so "2.5" parses the same under a German locale.
      return new Point3d(Convert.ToDouble(splitArray[0], CultureInfo.InvariantCulture), Convert.ToDouble(splitArray[1], CultureInfo.InvariantCulture), Convert.ToDouble(splitArray[2], CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// String nach Point2d umwandeln
    /// </summary>
    /// <param name="str">String</param>
    /// <returns>Punkt</returns> 
    public static Point2d StringToPoint2d(string str)
    {
      //Die Klammern entfernen
      str = str.Substring(1, str.Length-2);

      //Punkt-Komponenten in einzelne Variablen umwandeln
      char[] splitChar = {' '};
      // Same rule with two fields: "(4 -1)" gives 4, -1. A third coordinate stays inside the
      // second field and fails to parse.
      string[] splitArray = str.Split(splitChar, 2);
      return new Point2d(Convert.ToDouble(splitArray[0], CultureInfo.InvariantCulture), Convert.ToDouble(splitArray[1], CultureInfo.InvariantCulture));
    }
    
    /// <summary>
    /// String nach Vector3d umwandeln
    /// </summary>
    /// <param name="str">String</param>
    /// <returns>Vektor</returns> 
    public static Vector3d StringToVector3d(string str)
    {
      //Die Klammern entfernen
      str = str.Substring(1, str.Length-2);
      
      //Vektor-Komponenten in einzelne Variablen umwandeln
      char[] splitChar = {' '};
      // Same parsing as StringToPoint3d, with the same limit of three fields.
      string[] splitArray = str.Split(splitChar, 3);
      return new Vector3d(Convert.ToDouble(splitArray[0], CultureInfo.InvariantCulture), Convert.ToDouble(splitArray[1], CultureInfo.InvariantCulture), Convert.ToDouble(splitArray[2], CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// String nach Vector2d umwandeln
    /// </summary>
    /// <param name="str">String</param>
    /// <returns>Vektor</returns> 
    public static Vector2d StringToVector2d(string str)
    {
      //Die Klammern entfernen
      str = str.Substring(1, str.Length-2);
      
      //Vektor-Komponenten in einzelne Variablen umwandeln
      char[] splitChar = {' '};
      // Same parsing as StringToPoint2d, with the same limit of two fields.
      string[] splitArray = str.Split(splitChar, 2);
      return new Vector2d(Convert.ToDouble(splitArray[0], CultureInfo.InvariantCulture), Convert.ToDouble(splitArray[1], CultureInfo.InvariantCulture));
    }
    
  }
}
