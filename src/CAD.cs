/*
 * Registers an AutoCAD command named CSysVars that opens Form1 as a modal dialog and disposes it
 * once the dialog closes.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using LAYER = Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
using Autodesk.AutoCAD.Geometry;

namespace CSysVars
{
    public class App
    {
        [CommandMethod("CSysVars", CommandFlags.Modal)]
        public static void CSysVars()
        {
            Form1 F = new Form1();
            F.ShowDialog();
            // ShowDialog blocks until the dialog closes, so the form is disposed only after the
            // user has finished with it.
            F.Dispose();
            return;
        }
    }
}
