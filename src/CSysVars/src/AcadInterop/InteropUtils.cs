/*
 * Reads AutoCAD system variables of the active document through the COM application object and
 * stores each value in the caller's ref argument, with one overload per target type. Every
 * overload calls GetVariable and then casts or unpacks the boxed result. If the result has a
 * runtime type the overload does not expect, the cast throws an InvalidCastException.
 */
using System;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;

namespace CSysVars
{
  /// <summary>
  /// InterOp-Funktionen
  /// </summary>
  public class InteropUtils
  {
    public InteropUtils() { }

    /// <summary>
    /// Sytemvariable holen (String)
    /// </summary>
    public static void GetSysVar(string varName, ref string str)
    {
      AcadApplication acadApp = (AcadApplication)Application.AcadApplication;
      str = (string)acadApp.ActiveDocument.GetVariable(varName);
    }

    /// <summary>
    /// Sytemvariable holen (int)
    /// </summary>
    public static void GetSysVar(string varName, ref int i)
    {
      AcadApplication acadApp = (AcadApplication)Application.AcadApplication;
      // The boxed result is unboxed as Int16 and then widened to int. This overload therefore only
      // works for variables returned as a 16-bit integer; a boxed Int32 would fail the cast.
      i = (Int16) acadApp.ActiveDocument.GetVariable(varName);
    }

    /// <summary>
    /// Sytemvariable holen (double)
    /// </summary>
    public static void GetSysVar(string varName, ref double d)
    {
      AcadApplication acadApp = (AcadApplication)Application.AcadApplication;
      d = (double)acadApp.ActiveDocument.GetVariable(varName);
    }

    /// <summary>
    /// Sytemvariable holen (Point2d)
    /// </summary>
    public static void GetSysVar(string varName, ref Point2d p)
    {
      AcadApplication acadApp = (AcadApplication)Application.AcadApplication;
      double[] pArray = (double[])acadApp.ActiveDocument.GetVariable(varName);
      // Point and vector variables arrive as a double array. Only the first two entries are read
      // here (three in the 3d overloads), and Set updates the caller's struct in place through the
      // ref parameter.
      p.Set(pArray[0], pArray[1]);
    }

    /// <summary>
    /// Sytemvariable holen (Point3d)
    /// </summary>
    public static void GetSysVar(string varName, ref Point3d p)
    {
      AcadApplication acadApp = (AcadApplication)Application.AcadApplication;
      double[] pArray = (double[])acadApp.ActiveDocument.GetVariable(varName);
      p.Set(pArray[0], pArray[1], pArray[2]);
    }

    /// <summary>
    /// Sytemvariable holen (Vector2d)
    /// </summary>
    public static void GetSysVar(string varName, ref Vector2d v)
    {
      AcadApplication acadApp = (AcadApplication)Application.AcadApplication;
      double[] vArray = (double[])acadApp.ActiveDocument.GetVariable(varName);
      v.Set(vArray[0], vArray[1]);
    }

    /// <summary>
    /// Sytemvariable holen (Vector3d)
    /// </summary>
    public static void GetSysVar(string varName, ref Vector3d v)
    {
      AcadApplication acadApp = (AcadApplication)Application.AcadApplication;
      double[] vArray = (double[])acadApp.ActiveDocument.GetVariable(varName);
      v.Set(vArray[0], vArray[1], vArray[2]);
    }
  }

}
