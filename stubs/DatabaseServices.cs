// Stand-in for AutoCAD's Autodesk.AutoCAD.DatabaseServices (acdbmgd.dll): a Database that reads the system
// variables of an ASCII DXF file's HEADER section, typed by their group codes, with the properties that
// CSysVars reads, each under the name that CSysVars shows for it; and the symbol table records it opens.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0
    }

    public abstract class DBObject : IDisposable
    {
        /// <summary>
        /// Close and Dispose do nothing in this stub, whereas in AutoCAD they end the open begun by
        /// ObjectId.Open.
        /// </summary>
        public void Close() { }
        public void Dispose() { }
    }

    public class SymbolTableRecord : DBObject
    {
        private string m_name;

        public SymbolTableRecord(string name)
        {
            m_name = name;
        }

        public string Name
        {
            get { return m_name; }
        }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public LayerTableRecord(string name) : base(name) { }
    }

    public struct ObjectId
    {
        private DBObject m_object;

        public ObjectId(DBObject obj)
        {
            m_object = obj;
        }

        /// <summary>
        /// This stub ignores the mode and returns the record the id was built with, whereas AutoCAD
        /// opens the object from its database in the given mode.
        /// </summary>
        public DBObject Open(OpenMode mode)
        {
            return m_object;
        }
    }

    /// <summary>
    /// Zeichnungsdatenbank: die Systemvariablen aus dem HEADER einer DXF-Datei
    /// </summary>
    public class Database
    {
        private string m_filename;
        private Hashtable m_vars = new Hashtable();

        /// <summary>
        /// Unlike AutoCAD's Database, this one holds only the HEADER variables of an ASCII DXF
        /// file. It reads the file as group-code/value line pairs, starting after the pair whose
        /// code is 2 and whose value is HEADER, and stops at the next code 0. A last line without a
        /// partner is skipped.
        /// </summary>
        public Database(string fileName)
        {
            m_filename = Path.GetFullPath(fileName);
            string[] lines = File.ReadAllLines(fileName);
            bool header = false;
            string name = null;
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim());
                string value = lines[i + 1];
                if (!header)
                    header = code == 2 && value.Trim() == "HEADER";
                else if (code == 0)
                    break;
                else if (code == 9)
                    name = value.Trim().Substring(1);
                else if (code >= 10 && code < 40)
                {
                    // Punkt: Gruppencodes 10, 20, 30
                    double[] coords = code < 20 ? new double[0] : (double[])m_vars[name];
                    // Code 10 starts a new array, and codes 20 and 30 each add one value to the
                    // array of the same name. So $EXTMIN with 10, 20 and 30 gives three values,
                    // and $LIMMIN with 10 and 20 gives two.
                    Array.Resize(ref coords, coords.Length + 1);
                    coords[coords.Length - 1] = double.Parse(value, CultureInfo.InvariantCulture);
                    m_vars[name] = coords;
                }
                else if (code >= 40 && code < 60)
                    m_vars[name] = double.Parse(value, CultureInfo.InvariantCulture);
                else if (code >= 60 && code < 80 || code >= 270 && code < 290 || code >= 370 && code < 390)
                    m_vars[name] = short.Parse(value, CultureInfo.InvariantCulture);
                else if (code >= 90 && code < 100)
                    m_vars[name] = int.Parse(value, CultureInfo.InvariantCulture);
                else if (code >= 290 && code < 300)
                    m_vars[name] = value.Trim() != "0";
                else
                    m_vars[name] = value;
            }
        }

        public string Filename
        {
            get { return m_filename; }
        }

        /// <summary>
        /// Wert der Systemvariable, wie ihn der Gruppencode typisiert
        /// </summary>
        internal object GetVariable(string name)
        {
            // Here a variable the file lacks throws an ArgumentException, whereas in AutoCAD every
            // database has all of its system variables.
            if (!m_vars.ContainsKey(name))
                throw new ArgumentException("Die Zeichnung " + m_filename + " enthält die Systemvariable $" + name + " nicht");
            return m_vars[name];
        }

        private double GetDouble(string name) { return (double)GetVariable(name); }
        private int GetInt(string name) { return Convert.ToInt32(GetVariable(name)); }
        private bool GetBool(string name) { return Convert.ToInt32(GetVariable(name)) != 0; }
        private string GetString(string name) { return (string)GetVariable(name); }
        private Point2d GetPoint2d(string name) { double[] c = (double[])GetVariable(name); return new Point2d(c[0], c[1]); }
        private Point3d GetPoint3d(string name) { double[] c = (double[])GetVariable(name); return new Point3d(c[0], c[1], c[2]); }
        private Vector3d GetVector3d(string name) { double[] c = (double[])GetVariable(name); return new Vector3d(c[0], c[1], c[2]); }

        public double Angbase { get { return GetDouble("ANGBASE"); } }
        public bool Angdir { get { return GetBool("ANGDIR"); } }
        public int Attmode { get { return GetInt("ATTMODE"); } }
        public int Aunits { get { return GetInt("AUNITS"); } }
        public int Auprec { get { return GetInt("AUPREC"); } }
        /// <summary>
        /// This stub returns the raw color number from the header, whereas AutoCAD's Cecolor
        /// returns a Colors.Color object.
        /// </summary>
        public int Cecolor { get { return GetInt("CECOLOR"); } }
        public double Celtscale { get { return GetDouble("CELTSCALE"); } }
        /// <summary>
        /// Each read builds a new record that holds only the name from the header, not a record of
        /// the drawing's linetype table as in AutoCAD. Clayer and Dimtxsty work the same way.
        /// </summary>
        public ObjectId Celtype { get { return new ObjectId(new SymbolTableRecord(GetString("CELTYPE"))); } }
        public int Celweight { get { return GetInt("CELWEIGHT"); } }
        public double Chamfera { get { return GetDouble("CHAMFERA"); } }
        public double Chamferb { get { return GetDouble("CHAMFERB"); } }
        public double Chamferc { get { return GetDouble("CHAMFERC"); } }
        public double Chamferd { get { return GetDouble("CHAMFERD"); } }
        public ObjectId Clayer { get { return new ObjectId(new LayerTableRecord(GetString("CLAYER"))); } }
        public int Cmljust { get { return GetInt("CMLJUST"); } }
        public double Cmlscale { get { return GetDouble("CMLSCALE"); } }
        public int Dimadec { get { return GetInt("DIMADEC"); } }
        public bool Dimalt { get { return GetBool("DIMALT"); } }
        public int Dimaltd { get { return GetInt("DIMALTD"); } }
        public double Dimaltf { get { return GetDouble("DIMALTF"); } }
        public double Dimaltrnd { get { return GetDouble("DIMALTRND"); } }
        public int Dimalttd { get { return GetInt("DIMALTTD"); } }
        public int Dimalttz { get { return GetInt("DIMALTTZ"); } }
        public int Dimaltu { get { return GetInt("DIMALTU"); } }
        public int Dimaltz { get { return GetInt("DIMALTZ"); } }
        public string Dimapost { get { return GetString("DIMAPOST"); } }
        public bool Dimaso { get { return GetBool("DIMASO"); } }
        public int DimAssoc { get { return GetInt("DIMASSOC"); } }
        public double Dimasz { get { return GetDouble("DIMASZ"); } }
        public int Dimatfit { get { return GetInt("DIMATFIT"); } }
        public int Dimaunit { get { return GetInt("DIMAUNIT"); } }
        public int Dimazin { get { return GetInt("DIMAZIN"); } }
        public double Dimcen { get { return GetDouble("DIMCEN"); } }
        public int Dimclrd { get { return GetInt("DIMCLRD"); } }
        public int Dimclre { get { return GetInt("DIMCLRE"); } }
        public int Dimclrt { get { return GetInt("DIMCLRT"); } }
        public int Dimdec { get { return GetInt("DIMDEC"); } }
        public double Dimdle { get { return GetDouble("DIMDLE"); } }
        public double Dimdli { get { return GetDouble("DIMDLI"); } }
        public char Dimdsep { get { return (char)GetInt("DIMDSEP"); } }
        public double Dimexe { get { return GetDouble("DIMEXE"); } }
        public double Dimexo { get { return GetDouble("DIMEXO"); } }
        public int Dimfrac { get { return GetInt("DIMFRAC"); } }
        public double Dimgap { get { return GetDouble("DIMGAP"); } }
        public int Dimjust { get { return GetInt("DIMJUST"); } }
        public double Dimlfac { get { return GetDouble("DIMLFAC"); } }
        public bool Dimlim { get { return GetBool("DIMLIM"); } }
        public int Dimlunit { get { return GetInt("DIMLUNIT"); } }
        public int Dimlwd { get { return GetInt("DIMLWD"); } }
        public int Dimlwe { get { return GetInt("DIMLWE"); } }
        public string Dimpost { get { return GetString("DIMPOST"); } }
        public double Dimrnd { get { return GetDouble("DIMRND"); } }
        public bool Dimsah { get { return GetBool("DIMSAH"); } }
        public double Dimscale { get { return GetDouble("DIMSCALE"); } }
        public bool Dimsd1 { get { return GetBool("DIMSD1"); } }
        public bool Dimsd2 { get { return GetBool("DIMSD2"); } }
        public bool Dimse1 { get { return GetBool("DIMSE1"); } }
        public bool Dimse2 { get { return GetBool("DIMSE2"); } }
        public bool Dimsoxd { get { return GetBool("DIMSOXD"); } }
        public int Dimtad { get { return GetInt("DIMTAD"); } }
        public int Dimtdec { get { return GetInt("DIMTDEC"); } }
        public double Dimtfac { get { return GetDouble("DIMTFAC"); } }
        public bool Dimtih { get { return GetBool("DIMTIH"); } }
        public bool Dimtix { get { return GetBool("DIMTIX"); } }
        public double Dimtm { get { return GetDouble("DIMTM"); } }
        public int Dimtmove { get { return GetInt("DIMTMOVE"); } }
        public bool Dimtofl { get { return GetBool("DIMTOFL"); } }
        public bool Dimtoh { get { return GetBool("DIMTOH"); } }
        public bool Dimtol { get { return GetBool("DIMTOL"); } }
        public int Dimtolj { get { return GetInt("DIMTOLJ"); } }
        public double Dimtp { get { return GetDouble("DIMTP"); } }
        public double Dimtsz { get { return GetDouble("DIMTSZ"); } }
        public double Dimtvp { get { return GetDouble("DIMTVP"); } }
        public ObjectId Dimtxsty { get { return new ObjectId(new SymbolTableRecord(GetString("DIMTXSTY"))); } }
        public double Dimtxt { get { return GetDouble("DIMTXT"); } }
        public int Dimtzin { get { return GetInt("DIMTZIN"); } }
        public bool Dimupt { get { return GetBool("DIMUPT"); } }
        public int Dimzin { get { return GetInt("DIMZIN"); } }
        public bool DispSilh { get { return GetBool("DISPSILH"); } }
        public int DrawOrderCtl { get { return GetInt("DRAWORDERCTL"); } }
        public double Elevation { get { return GetDouble("ELEVATION"); } }
        public int EndCaps { get { return GetInt("ENDCAPS"); } }
        public Point3d Extmax { get { return GetPoint3d("EXTMAX"); } }
        public Point3d Extmin { get { return GetPoint3d("EXTMIN"); } }
        public bool AllowExtendedNames { get { return GetBool("EXTNAMES"); } }
        public double Facetres { get { return GetDouble("FACETRES"); } }
        public double Filletrad { get { return GetDouble("FILLETRAD"); } }
        public bool Fillmode { get { return GetBool("FILLMODE"); } }
        public int HaloGap { get { return GetInt("HALOGAP"); } }
        public string Handseed { get { return GetString("HANDSEED"); } }
        public int HideText { get { return GetInt("HIDETEXT"); } }
        public string HyperlinkBase { get { return GetString("HYPERLINKBASE"); } }
        public Point3d Insbase { get { return GetPoint3d("INSBASE"); } }
        public int Insunits { get { return GetInt("INSUNITS"); } }
        public int IntersectColor { get { return GetInt("INTERSECTIONCOLOR"); } }
        public int IntersectDisplay { get { return GetInt("INTERSECTIONDISPLAY"); } }
        public bool IsEmr { get { return GetBool("ISEMR"); } }
        public int Isolines { get { return GetInt("ISOLINES"); } }
        public int JoinStyle { get { return GetInt("JOINSTYLE"); } }
        public bool Limcheck { get { return GetBool("LIMCHECK"); } }
        public Point2d Limmax { get { return GetPoint2d("LIMMAX"); } }
        public Point2d Limmin { get { return GetPoint2d("LIMMIN"); } }
        public double Ltscale { get { return GetDouble("LTSCALE"); } }
        public int Lunits { get { return GetInt("LUNITS"); } }
        public int Luprec { get { return GetInt("LUPREC"); } }
        public bool LineWeightDisplay { get { return GetBool("LWDISPLAY"); } }
        public int Maxactvp { get { return GetInt("MAXACTVP"); } }
        public int Measurement { get { return GetInt("MEASUREMENT"); } }
        public bool Mirrtext { get { return GetBool("MIRRTEXT"); } }
        public int ObscuredColor { get { return GetInt("OBSCUREDCOLOR"); } }
        public int ObscuredLineType { get { return GetInt("OBSCUREDLTYPE"); } }
        public bool OleStartUp { get { return GetBool("OLESTARTUP"); } }
        public bool Orthomode { get { return GetBool("ORTHOMODE"); } }
        public int Pdmode { get { return GetInt("PDMODE"); } }
        public double Pdsize { get { return GetDouble("PDSIZE"); } }
        public bool PlineEllipse { get { return GetBool("PELLIPSE"); } }
        public double Pelevation { get { return GetDouble("PELEVATION"); } }
        public Point3d Pextmax { get { return GetPoint3d("PEXTMAX"); } }
        public Point3d Pextmin { get { return GetPoint3d("PEXTMIN"); } }
        public Point3d Pinsbase { get { return GetPoint3d("PINSBASE"); } }
        public bool Plimcheck { get { return GetBool("PLIMCHECK"); } }
        public Point2d Plimmax { get { return GetPoint2d("PLIMMAX"); } }
        public Point2d Plimmin { get { return GetPoint2d("PLIMMIN"); } }
        public bool Plinegen { get { return GetBool("PLINEGEN"); } }
        public double Plinewid { get { return GetDouble("PLINEWID"); } }
        public bool Psltscale { get { return GetBool("PSLTSCALE"); } }
        public bool PlotStyleMode { get { return GetBool("PSTYLEMODE"); } }
        public Point3d Pucsorg { get { return GetPoint3d("PUCSORG"); } }
        public int PucsOrthographic { get { return GetInt("PUCSORTHOGRAPHIC"); } }
        public Vector3d Pucsxdir { get { return GetVector3d("PUCSXDIR"); } }
        public Vector3d Pucsydir { get { return GetVector3d("PUCSYDIR"); } }
        public bool Qtextmode { get { return GetBool("QTEXTMODE"); } }
        public bool Regenmode { get { return GetBool("REGENMODE"); } }
        public int Shadedge { get { return GetInt("SHADEDGE"); } }
        public int Shadedif { get { return GetInt("SHADEDIF"); } }
        public double Sketchinc { get { return GetDouble("SKETCHINC"); } }
        public bool Skpoly { get { return GetBool("SKPOLY"); } }
        public int SortEnts { get { return GetInt("SORTENTS"); } }
        public bool Splframe { get { return GetBool("SPLFRAME"); } }
        public int Splinesegs { get { return GetInt("SPLINESEGS"); } }
        public int Splinetype { get { return GetInt("SPLINETYPE"); } }
        public string StyleSheet { get { return GetString("STYLESHEET"); } }
        public int Surftab1 { get { return GetInt("SURFTAB1"); } }
        public int Surftab2 { get { return GetInt("SURFTAB2"); } }
        public int Surftype { get { return GetInt("SURFTYPE"); } }
        public int Surfu { get { return GetInt("SURFU"); } }
        public int Surfv { get { return GetInt("SURFV"); } }
        public double Tdcreate { get { return GetDouble("TDCREATE"); } }
        public double Tducreate { get { return GetDouble("TDUCREATE"); } }
        public double Tdupdate { get { return GetDouble("TDUPDATE"); } }
        public double Tduupdate { get { return GetDouble("TDUUPDATE"); } }
        public double Textsize { get { return GetDouble("TEXTSIZE"); } }
        public bool TileMode { get { return GetBool("TILEMODE"); } }
        public double Tracewid { get { return GetDouble("TRACEWID"); } }
        public int Treedepth { get { return GetInt("TREEDEPTH"); } }
        public int TStackAlign { get { return GetInt("TSTACKALIGN"); } }
        public int TstackSize { get { return GetInt("TSTACKSIZE"); } }
        public Point3d Ucsorg { get { return GetPoint3d("UCSORG"); } }
        public bool UcsOrthographic { get { return GetBool("UCSORTHO"); } }
        public Vector3d Ucsxdir { get { return GetVector3d("UCSXDIR"); } }
        public Vector3d Ucsydir { get { return GetVector3d("UCSYDIR"); } }
        public bool UndoRecording { get { return GetBool("UNDORECORDING"); } }
        public int Unitmode { get { return GetInt("UNITMODE"); } }
        public int Useri1 { get { return GetInt("USERI1"); } }
        public int Useri2 { get { return GetInt("USERI2"); } }
        public int Useri3 { get { return GetInt("USERI3"); } }
        public int Useri4 { get { return GetInt("USERI4"); } }
        public int Useri5 { get { return GetInt("USERI5"); } }
        public double Userr1 { get { return GetDouble("USERR1"); } }
        public double Userr2 { get { return GetDouble("USERR2"); } }
        public double Userr3 { get { return GetDouble("USERR3"); } }
        public double Userr4 { get { return GetDouble("USERR4"); } }
        public double Userr5 { get { return GetDouble("USERR5"); } }
        public bool Usrtimer { get { return GetBool("USRTIMER"); } }
        public double ViewportScaleDefault { get { return GetDouble("VIEWPORTSCALEDEFAULT"); } }
        public bool Visretain { get { return GetBool("VISRETAIN"); } }
        public bool Worldview { get { return GetBool("WORLDVIEW"); } }
    }
}
