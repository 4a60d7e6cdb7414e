// Stand-in for AutoCAD's COM interface Autodesk.AutoCAD.Interop (Autodesk.AutoCAD.Interop.dll):
// GetVariable answers from the header of the active drawing, typed as the COM interface answers.
namespace Autodesk.AutoCAD.Interop
{
    public class AcadApplication
    {
        public AcadDocument ActiveDocument
        {
            get { return new AcadDocument(Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database); }
        }
    }

    public class AcadDocument
    {
        private Autodesk.AutoCAD.DatabaseServices.Database m_database;

        internal AcadDocument(Autodesk.AutoCAD.DatabaseServices.Database database)
        {
            m_database = database;
        }

        /// <summary>
        /// Systemvariable: string, Int16, double oder double[] (Punkt)
        /// </summary>
        public object GetVariable(string name)
        {
            return m_database.GetVariable(name);
        }
    }
}
