// Stand-in for AutoCAD's Autodesk.AutoCAD.ApplicationServices (acmgd.dll): not AutoCAD itself,
// only the members CSysVars calls, plus DocumentCollection.Open, with which the host opens a drawing.
namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// Die laufende AutoCAD-Anwendung
    /// </summary>
    public sealed class Application
    {
        private static DocumentCollection m_documentManager = new DocumentCollection();

        public static DocumentCollection DocumentManager
        {
            get { return m_documentManager; }
        }

        /// <summary>
        /// COM-Objekt der Anwendung (siehe Autodesk.AutoCAD.Interop)
        /// </summary>
        public static object AcadApplication
        {
            get { return new Autodesk.AutoCAD.Interop.AcadApplication(); }
        }
    }

    /// <summary>
    /// Die offenen Zeichnungen
    /// </summary>
    public class DocumentCollection
    {
        private Document m_active;

        public Document MdiActiveDocument
        {
            get { return m_active; }
        }

        /// <summary>
        /// Öffnet eine Zeichnung (DXF) als aktives Dokument
        /// </summary>
        public Document Open(string fileName)
        {
            m_active = new Document(new Autodesk.AutoCAD.DatabaseServices.Database(fileName));
            return m_active;
        }
    }

    /// <summary>
    /// Eine offene Zeichnung
    /// </summary>
    public class Document
    {
        private Autodesk.AutoCAD.DatabaseServices.Database m_database;

        internal Document(Autodesk.AutoCAD.DatabaseServices.Database database)
        {
            m_database = database;
        }

        public Autodesk.AutoCAD.DatabaseServices.Database Database
        {
            get { return m_database; }
        }
    }
}
