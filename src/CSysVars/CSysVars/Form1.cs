/*
 * Builds a window inside AutoCAD that lists system variables of the active drawing and compares
 * them with values loaded from an XML file. On construction it reads a fixed list of variables
 * into m_sysVars, derives an XSD schema stream from that list, and fills the list view, first with
 * the drawing values only. Loading a file validates it against that schema, copies each element's
 * text into the right-hand value of the entry with the same label, and then switches the view to a
 * two-column comparison. The View menu toggles filters and redraws from the same list, and the
 * File menu can save the list as XML or the schema as XSD. Every display, import and save step
 * works on the one shared m_sysVars list, so its order and contents decide the rows, the schema
 * and the file layout.
 */
namespace CSysVars
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Interop;

    /// <summary>
    /// The form owns all state of the comparison: the variable list, the database it was read from,
    /// the schema stream and the three display flags. Each menu handler updates part of that state
    /// and then calls displayData, which rebuilds the whole list view from scratch instead of
    /// patching single rows.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        private MainMenu mainMenu1;
        private MenuItem m_menuFile;
        private MenuItem m_menuFileLoad;
        private MenuItem m_menuFileSave;
        private MenuItem m_menuFileSep1;
        private MenuItem m_menuFileSaveXSD;
        private MenuItem m_menuFileSep2;
        private MenuItem m_menuFileQuit;
        private MenuItem m_menuEdit;
        /// <summary>
        /// The two adopt items and the copy and paste items below are added to the Edit menu in
        /// InitializeComponent, but no Click handler is attached to them there.
        /// </summary>
        private MenuItem m_menuEditAdoptmarked;
        private MenuItem m_menuEditAdoptall;
        private MenuItem m_menuEditSep1;
        private MenuItem m_menuEditCopy;
        private MenuItem m_menuEditPaste;
        private MenuItem m_menuView;
        /// <summary>
        /// Checked state of this item mirrors m_showOnlyDiffs; menuViewDiffonly_Click sets both in
        /// one expression so they cannot drift apart.
        /// </summary>
        private MenuItem m_menuViewDiffonly;
        /// <summary>
        /// Checked state of this item is the inverse of m_showDimVars; menuViewNodims_Click keeps
        /// that relation when it toggles.
        /// </summary>
        private MenuItem m_menuViewNodims;
        private MenuItem m_menuHelp;
        private MenuItem m_menuHelpContents;
        private MenuItem m_menuHelpSep1;
        private MenuItem m_menuHelpAbout;
        /// <summary>
        /// Five columns in fixed order: name, drawing value, compare value, type, description. Both
        /// display methods add exactly four subitems after the name, and lv_SelectedIndexChanged
        /// reads index 4 as the description, so the column order and the add order must change
        /// together.
        /// </summary>
        private ListView lv;
        private ColumnHeader chVarname;
        private ColumnHeader chLeft;
        private ColumnHeader chRight;
        private ColumnHeader chType;
        private ColumnHeader chDescr;
        /// <summary>
        /// Reused for every load; menuFileLoad_Click sets its filter and start folder each time
        /// before showing it.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Shared by the XML save and the XSD save. Each handler sets its own filter before
        /// ShowDialog, so neither depends on what the other one left behind.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Built once in the constructor from m_sysVars. The load handler hands it to
        /// XmlUtils.Validate, and the XSD save handler rewinds it to position 0 before parsing it,
        /// because a read by earlier code can leave the position at the end.
        /// </summary>
        internal MemoryStream m_xsdValidationStream;
        /// <summary>
        /// Shows the description of the single selected row, or the selection count when zero or
        /// several rows are selected.
        /// </summary>
        private StatusBar statusBar;

        /// <summary>
        /// Designer container that Dispose releases when it is non-null. InitializeComponent never
        /// assigns it, so it stays null and the dispose branch is skipped.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds one SysVarData-derived object per variable, in the order readActVars adds them.
        /// That order is the row order on screen and the order importValues walks. Every reader
        /// casts the elements to SysVarData, so only such objects may be added.
        /// </summary>
        internal ArrayList m_sysVars = new ArrayList();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the database of
        /// whichever document is active when the form is created. Switching documents later does
        /// not change it; every direct property read in readActVars and the window title use this
        /// one database.
        /// </summary>
        internal Database m_db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
        /// <summary>
        /// False until a file has passed validation and been imported; it then selects
        /// displayDataAll over displayDataLeft. No handler sets it back to false, so later loads
        /// stay in comparison mode.
        /// </summary>
        internal bool m_compareLoaded = false;
        /// <summary>
        /// True means rows whose data reports IsDimVar are shown; both display methods only drop
        /// such rows when this is false.
        /// </summary>
        internal bool m_showDimVars = true;
        /// <summary>
        /// Only displayDataAll consults this flag, so toggling it before a comparison file is
        /// loaded has no visible effect until a load succeeds.
        /// </summary>
        internal bool m_showOnlyDiffs = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            readActVars();
            // Must run after readActVars, because the schema is derived from the list just filled;
            // running it earlier would build the schema from an empty list and every later load
            // would be validated against it.
            createXsdValidationStream();
            // m_compareLoaded is still false here, so the first view shows only the drawing
            // values.
            displayData();
        }

        /// <summary>
        /// Replaces the schema stream with a fresh one built from the current list. Any code that
        /// changes which entries m_sysVars holds would have to call this again, or validation would
        /// test files against the old set of variables.
        /// </summary>
        internal void createXsdValidationStream()
        {
            // The previous stream object, if any, is simply overwritten; the new one starts
            // wherever XmlUtils leaves its position, which is why readers rewind before use.
            m_xsdValidationStream = XmlUtils.createXsdValidationStream(m_sysVars);
        }

        /// <summary>
        /// Diese Methode kompaniert den Inhalt der ListView-Controls
        /// des SysVar-Vergleichs.
        /// </summary>
        private void displayData()
        {
            // The mode depends only on whether a comparison file has been imported; the filter
            // flags are applied inside the chosen method.
            if (m_compareLoaded == false)
                displayDataLeft();
            else
                displayDataAll();

            // FindForm returns the form that contains the list view, which is this form, so the
            // title becomes "CSysVars - " followed by the file name of the database read at
            // construction.
            this.lv.FindForm().Text = "CSysVars" + " - " + m_db.Filename;
        }

        /// <summary>
        /// Single-column mode, used before any comparison file is loaded. Rows are rebuilt from the
        /// list, with the dimension filter as the only filter, since there is nothing to compare
        /// yet.
        /// </summary>
        private void displayDataLeft()
        {
            
            SysVarData data;
            ListViewItem newItem;
            // BeginUpdate stops repainting while well over a hundred rows are added; EndUpdate at
            // the end must always be reached to repaint again.
            this.lv.BeginUpdate();
            
            // Clearing first lets every toggle call this method again without duplicating rows.
            this.lv.Items.Clear();
            for (int i = 0; i < m_sysVars.Count; i++)
            {
                data = (SysVarData) m_sysVars[i];
                // A row is skipped only when dimension variables are hidden and this entry reports
                // IsDimVar; all other entries are always shown.
                if (m_showDimVars || !data.IsDimVar())
                {
                    newItem = new ListViewItem(data.Label);
                    // Subitem 1 holds the drawing value as text from StrValueL.
                    newItem.SubItems.Add(data.StrValueL());
                    // Empty placeholder for the compare column, so the type and description land
                    // at the same subitem indexes 3 and 4 as in comparison mode.
                    newItem.SubItems.Add("");
                    newItem.SubItems.Add(data.typeStr());
                    newItem.SubItems.Add(data.Descr);
                    // Tag keeps a reference to the data object behind each row, so a row can be
                    // mapped back to its entry without searching by label.
                    newItem.Tag = data;
                    lv.Items.Add(newItem);
                }
            }
            // Ends the batch started by BeginUpdate so the list repaints once with all new rows.
            this.lv.EndUpdate();
        }

        /// <summary>
        /// Comparison mode, used after a file has been imported: both values are shown, differing
        /// rows are marked, and both filters apply.
        /// </summary>
        private void displayDataAll()
        {
            SysVarData data;
            ListViewItem newItem;
            // Same batching as in displayDataLeft, paired with EndUpdate at the end of the loop.
            this.lv.BeginUpdate();

            this.lv.Items.Clear();
            for (int i = 0; i < m_sysVars.Count; i++)
            {
                data = (SysVarData) m_sysVars[i];
                // Both filters must pass. Example: with m_showDimVars true and m_showOnlyDiffs
                // true, a dimension variable with equal values gives (true) && (false || false),
                // so the row is hidden; the same variable with differing values gives (true) &&
                // (false || true) and is shown.
                if ((m_showDimVars || !data.IsDimVar()) && (!m_showOnlyDiffs || !data.EqualValues()))
                {
                    newItem = new ListViewItem(data.Label);
                    newItem.SubItems.Add(data.StrValueL());
                    // Subitem 2 holds the value imported from the file as text from StrValueR.
                    newItem.SubItems.Add(data.StrValueR());
                    // EqualValues is asked again here, so a row with differing values is coloured
                    // even when the difference filter is off.
                    if (!data.EqualValues())
                        newItem.SubItems[0].ForeColor = Color.Red;
                    newItem.SubItems.Add(data.typeStr());
                    newItem.SubItems.Add(data.Descr);
                    // Same back-reference as in single-column mode, so both modes tag rows
                    // identically.
                    newItem.Tag = data;
                    lv.Items.Add(newItem);
                }
            }
            this.lv.EndUpdate();
        }

        /// <summary>
        /// Diese Methode tastet die aktuell selektierten Systemvariablen in der Zeichnung ab.
        /// </summary>
        private void readActVars()
        {
            // The scratch locals below are passed by ref to InteropUtils.GetSysVar and reused for
            // many variables; each call overwrites the value, and the next Add reads it at once,
            // so every GetSysVar call must stay directly before the Add that uses its result.
            string strVal = "";
            int intVal = 0;
            double doubleVal = 0;
            // Point and vector locals start at the origin so the ref parameters hold a defined
            // value before the first call.
            Point2d point2dVal = new Point2d(0, 0);
            Point3d point3dVal = new Point3d(0, 0, 0);
            Vector3d vec3dVal = new Vector3d(0, 0, 0);

            // Entries read directly from m_db properties. The constructor arguments are label, a
            // flag, the description text and the value; the class chosen here decides the type
            // name that typeStr returns and so the branch importValues takes for this entry.
            m_sysVars.Add(new SysVarDataDouble("ANGBASE", false, "Setzt den Basiswinkel bezogen auf das aktuelle BKS auf 0", m_db.Angbase));
            // A database property that is already boolean is passed straight to the bool entry,
            // unlike the integer system variables below that are converted with Convert.ToBoolean.
            m_sysVars.Add(new SysVarDataBool("ANGDIR", false, "Stellt die Richtung positiver Winkel ein (0 = GUZ, 1 = UZ)", m_db.Angdir));
            m_sysVars.Add(new SysVarDataInt("ATTMODE", false, "Steuert die Anzeige von Attributen (0 = Aus, 1 = Normal, 2 = Ein)", m_db.Attmode));
            m_sysVars.Add(new SysVarDataInt("AUNITS", false, "Bestimmt die Winkeleinheiten (0 = DezGrad, 1 = GradMinSek, 2 = Neugrad, 3 = Bogenmaß, 4 Feldmaß)", m_db.Aunits));
            m_sysVars.Add(new SysVarDataInt("AUPREC", false, "Bestimmt die Anzahl angezeigten Dezimalstellen für Winkel", m_db.Auprec));
            // Concatenating with an empty string turns the colour value into its ToString text, so
            // this entry is stored and compared as a string; the same pattern is used for every
            // non-primitive property below.
            m_sysVars.Add(new SysVarDataString("CECOLOR", false, "Legt die Farbe für neue Objekte fest (BYLAYER, BYBLOCK und Ganzzahlen zwischen 1 und 255 oder TrueColor-Werte)", "" + m_db.Cecolor));
            m_sysVars.Add(new SysVarDataDouble("CELTSCALE", false, "Legt den Linientyp-Skalierfaktor relativ zu LTSCALE für neue Objekte fest", m_db.Celtscale));
            // The linetype is held as an ObjectId; it is passed through Utils.SymbolIdToName and
            // the returned string is stored, so the file compares names rather than ids.
            m_sysVars.Add(new SysVarDataString("CELTYPE", false, "Legt den Linientyp für neue Objekte fest", Utils.SymbolIdToName(m_db.Celtype)));
            // The lineweight value is stringified the same way as the colour, so the file holds
            // its text form and not a number.
            m_sysVars.Add(new SysVarDataString("CELWEIGHT", false, "Legt die Linienstärke für neue Objekte fest (-1 = VONLAYER, -2 = VONBLOCK, -3 = VORGABE oder Angaben in 1/100mm)", "" + m_db.Celweight));
            m_sysVars.Add(new SysVarDataDouble("CHAMFERA", false, "Legt den ersten Fasenabstand fest", m_db.Chamfera));
            m_sysVars.Add(new SysVarDataDouble("CHAMFERB", false, "Legt den zweiten Fasenabstand fest", m_db.Chamferb));
            m_sysVars.Add(new SysVarDataDouble("CHAMFERC", false, "Legt die Fasenlänge fest", m_db.Chamferc));
            m_sysVars.Add(new SysVarDataDouble("CHAMFERD", false, "Legt den Fasenwinkel fest", m_db.Chamferd));
            // Like CELTYPE, the current layer id is turned into a name before being stored.
            m_sysVars.Add(new SysVarDataString("CLAYER", false, "Legt den aktuellen Layer fest", Utils.SymbolIdToName(m_db.Clayer)));
            m_sysVars.Add(new SysVarDataInt("CMLJUST", false, "Legt die Ausrichtung für Multilinien fest(0 = Oben, 1 = Mitte, 2 = Unten)", m_db.Cmljust));
            m_sysVars.Add(new SysVarDataDouble("CMLSCALE", false, "Steuert die Gesamtbreite einer Multilinie. Bei einem negativen Skalierfaktor wird die Reihenfolge der Abstandslinien umgekehrt", m_db.Cmlscale));
            // Variables not read from a Database property are fetched by name through
            // InteropUtils.GetSysVar into the matching scratch local; the string overload fills
            // strVal.
            InteropUtils.GetSysVar("CMLSTYLE", ref strVal);
            m_sysVars.Add(new SysVarDataString("CMLSTYLE", false, "Stil für neu erzeugte Multilinien", strVal));
            InteropUtils.GetSysVar("CPLOTSTYLE", ref strVal);
            m_sysVars.Add(new SysVarDataString("CPLOTSTYLE", true, "Steuert den aktuellen Plotstil für neue Objekte", strVal));
            InteropUtils.GetSysVar("CTAB", ref strVal);
            m_sysVars.Add(new SysVarDataString("CTAB", false, "Gibt den Namen der aktuellen Registerkarte in der Zeichnung zurück (Modell oder Layout)", strVal));
            InteropUtils.GetSysVar("CTABLESTYLE", ref strVal);
            m_sysVars.Add(new SysVarDataString("CTABLESTYLE", false, "Stellt den Namen des aktuellen Tabellenstils ein", strVal));
            // The integer overload fills intVal, which is then stored as an int entry.
            InteropUtils.GetSysVar("CVPORT", ref intVal);
            m_sysVars.Add(new SysVarDataInt("CVPORT", false, "Legt die Kennnummer des aktuellen Ansichtsfensters fest. Sie können diesen Wert ändern und damit das aktuelle Ansichtsfenster wechseln", intVal));
            // Integer system variable read through the interop helper and then stored as a bool
            // entry.
            InteropUtils.GetSysVar("DBCSTATE", ref intVal);
            // Convert.ToBoolean maps 0 to false and any other integer to true, so a stored value
            // of 1 becomes true.
            m_sysVars.Add(new SysVarDataBool("DBCSTATE", true, "Speichert den Status des dbConnect-Managers (aktiv oder nicht aktiv)", Convert.ToBoolean(intVal)));
            m_sysVars.Add(new SysVarDataInt("DIMADEC", false, "Steuert die Anzahl der angezeigten Genauigkeitsstellen bei Winkelbemaßungen (-1 = DIMDEC oder 0-8)", m_db.Dimadec));
            m_sysVars.Add(new SysVarDataBool("DIMALT", false, "Steuert die Anzeige von Bemaßungen mit Alternativeinheiten (Ein oder Aus)", m_db.Dimalt));
            m_sysVars.Add(new SysVarDataInt("DIMALTD", false, "Steuert die Anzahl der Dezimalstellen für Alternativeinheiten", m_db.Dimaltd));
            m_sysVars.Add(new SysVarDataDouble("DIMALTF", false, "Multiplikator für Alternativeinheiten (Vorgabe 25.4 (Zoll->Millimeter))", m_db.Dimaltf));
            m_sysVars.Add(new SysVarDataDouble("DIMALTRND", false, "Rundet die Alternativeinheit für Bemaßungen", m_db.Dimaltrnd));
            m_sysVars.Add(new SysVarDataInt("DIMALTTD", false, "Setzt die Anzahl der Dezimalstellen für die Toleranzwerte einer Bemaßung mit Alternativeinheiten", m_db.Dimalttd));
            m_sysVars.Add(new SysVarDataInt("DIMALTTZ", false, "Schaltet die Unterdrückung von Nullen in Toleranzangaben um", m_db.Dimalttz));
            m_sysVars.Add(new SysVarDataInt("DIMALTU", false, "Setzt das Einheitenformat für Alternativeinheiten bezüglich aller Bemaßungsstilarten außer Winkel", m_db.Dimaltu));
            m_sysVars.Add(new SysVarDataInt("DIMALTZ", false, "Aktiviert bzw. deaktiviert das Unterdrücken von Nullen für Alternativeinheiten-Bemaßungswerte", m_db.Dimaltz));
            // Uses the overload without a description argument, as do several entries further
            // down.
            m_sysVars.Add(new SysVarDataString("DIMAPOST", false, m_db.Dimapost));
            m_sysVars.Add(new SysVarDataBool("DIMASO", false, "Steuert die Assoziativität von Bemaßungsobjekten. Veraltet. Siehe DIMASSOC", m_db.Dimaso));
            m_sysVars.Add(new SysVarDataInt("DIMASSOC", false, "Steuert die Assoziativität von Bemaßungsobjekten (0 = aufgelöst, 1 = nicht-assoziativ, 2 = assoziativ)", m_db.DimAssoc));
            m_sysVars.Add(new SysVarDataDouble("DIMASZ", false, "Steuert die Größe der Pfeilspitzen von Maß- und Führungslinien", m_db.Dimasz));
            m_sysVars.Add(new SysVarDataInt("DIMATFIT", false, "Legt fest, auf welche Weise der Maßtext und die Pfeile angeordnet werden sollen, wenn nicht ausreichend Platz für alle Elemente zwischen den Hilfslinien verfügbar ist", m_db.Dimatfit));
            m_sysVars.Add(new SysVarDataInt("DIMAUNIT", false, "Einheitenformat für Winkelbemaßungen (0 = DezGrad, 1 = GradMinutenSek, 2 = Neugrad, 3 = Bogenmaß", m_db.Dimaunit));
            m_sysVars.Add(new SysVarDataInt("DIMAZIN", false, "Unterdrückt Nullen bei Winkelbemaßungen", m_db.Dimazin));
            // The three arrowhead block variables are all read as strings through the interop
            // helper, one after the other through the same strVal.
            InteropUtils.GetSysVar("DIMBLK", ref strVal);
            m_sysVars.Add(new SysVarDataString("DIMBLK", false, "Bestimmt den Pfeilspitzenblock, der an den Enden der Maßlinien oder Führungslinien angezeigt wird (\".\" = Vorgabe)", strVal));
            InteropUtils.GetSysVar("DIMBLK1", ref strVal);
            m_sysVars.Add(new SysVarDataString("DIMBLK1", false, "Setzt die Pfeilspitze für das erste Ende der Maßlinie, wenn DIMSAH aktiviert ist", strVal));
            InteropUtils.GetSysVar("DIMBLK2", ref strVal);
            m_sysVars.Add(new SysVarDataString("DIMBLK2", false, "Setzt die Pfeilspitze für das zweite Ende der Maßlinie, wenn DIMSAH aktiviert ist", strVal));
            m_sysVars.Add(new SysVarDataDouble("DIMCEN", false, "Steuert das Zeichnen der Zentrumspunkte von Kreisen oder Bogen sowie der Mittellinien", m_db.Dimcen));
            // The dimension colours are stringified like CECOLOR, so the file holds their text
            // form.
            m_sysVars.Add(new SysVarDataString("DIMCLRD", false, "Weist Maßlinien, Pfeilspitzen und Führungslinien Farben zu. Steuert auch die Farben von Führungslinien", "" + m_db.Dimclrd));
            m_sysVars.Add(new SysVarDataString("DIMCLRE", false, "Weist Maßhilfslinien Farben zu", "" + m_db.Dimclre));
            m_sysVars.Add(new SysVarDataString("DIMCLRT", false, "Weist Maßtexten Farben zu", "" + m_db.Dimclrt));
            m_sysVars.Add(new SysVarDataInt("DIMDEC", false, "Legt die Anzahl der für die Primäreinheiten einer Bemaßung angezeigten Dezimalstellen fest", m_db.Dimdec));
            m_sysVars.Add(new SysVarDataDouble("DIMDLE", false, "Abstand, um den die Maßlinie über die Hilfslinie hinaus verlängert wird, wenn Schrägstriche gezeichnet werden", m_db.Dimdle));
            m_sysVars.Add(new SysVarDataDouble("DIMDLI", false, "Steuert die Abstände von Maßlinien in Basislinieneinheiten", m_db.Dimdli));
            // The decimal separator is stringified too, so it is stored and imported as a string
            // entry.
            m_sysVars.Add(new SysVarDataString("DIMDSEP", false, "Definiert ein einstelliges Dezimaltrennzeichen, das bei Bemaßungen mit dezimalem Einheitenformat verwendet werden soll", "" + m_db.Dimdsep));
            m_sysVars.Add(new SysVarDataDouble("DIMEXE", false, "Gibt an, wie weit eine Hilfslinie über die Maßlinie hinausreichen soll", m_db.Dimexe));
            m_sysVars.Add(new SysVarDataDouble("DIMEXO", false, "Bestimmt, in welchem Abstand von den Ursprungspunkten Hilfslinien gezeichnet werden", m_db.Dimexo));
            m_sysVars.Add(new SysVarDataInt("DIMFRAC", false, "Legt die Bruchschreibweise fest, wenn DIMLUNIT auf 4 (Architectural) oder 5 (Bruch) gesetzt ist", m_db.Dimfrac));
            m_sysVars.Add(new SysVarDataDouble("DIMGAP", false, "Abstand um den Maßtext, der verwendet wird, wenn die Maßlinie durch den Maßtext unterbrochen wird", m_db.Dimgap));
            m_sysVars.Add(new SysVarDataInt("DIMJUST", false, "Steuert die horizontale Positionierung von Maßtext", m_db.Dimjust));
            InteropUtils.GetSysVar("DIMLDRBLK", ref strVal);
            m_sysVars.Add(new SysVarDataString("DIMLDRBLK", false, "Legt den Typ der Pfeilspitze für Führungen fest", strVal));
            m_sysVars.Add(new SysVarDataDouble("DIMLFAC", false, "Setzt einen Skalierfaktor für lineare Bemaßungen", m_db.Dimlfac));
            m_sysVars.Add(new SysVarDataBool("DIMLIM", false, "Maßgrenzen werden als Vorgabetext erzeugt. Wenn Sie DIMLIM aktivieren, wird DIMTOL deaktiviert", m_db.Dimlim));
            m_sysVars.Add(new SysVarDataInt("DIMLUNIT", false, "Setzt Einheiten für alle Bemaßungstypen, außer der Winkelbemaßung", m_db.Dimlunit));
            // Dimension lineweights follow the CELWEIGHT pattern and are stored as text.
            m_sysVars.Add(new SysVarDataString("DIMLWD", false, "Weist Maßlinien eine Linienstärke zu (-1 = VONLAYER, -2 = VONBLOCK, -3 = VORGABE oder Angaben in 1/100mm)", "" + m_db.Dimlwd));
            m_sysVars.Add(new SysVarDataString("DIMLWE", false, "Weist Hilfslinien eine Linienstärke zu (-1 = VONLAYER, -2 = VONBLOCK, -3 = VORGABE oder Angaben in 1/100mm)", "" + m_db.Dimlwe));
            m_sysVars.Add(new SysVarDataString("DIMPOST", false, "Legt für die Bemaßung ein Textpräfix und/oder -suffix fest", m_db.Dimpost));
            m_sysVars.Add(new SysVarDataDouble("DIMRND", false, "Rundet alle Bemaßungsabstände auf den angegebenen Wert", m_db.Dimrnd));
            m_sysVars.Add(new SysVarDataBool("DIMSAH", false, "Steuert die Anzeige von Pfeilspitzenblöcken für Maßlinien (DIMBLK oder DIMBLK1/2 anwenden)", m_db.Dimsah));
            m_sysVars.Add(new SysVarDataDouble("DIMSCALE", false, "Globalen Skalierfaktor für Bemaßungsvariablen, die Größen, Abstände oder Versatzwerte festlegen", m_db.Dimscale));
            m_sysVars.Add(new SysVarDataBool("DIMSD1", false, "Steuert die Unterdrückung der ersten Maßlinie", m_db.Dimsd1));
            m_sysVars.Add(new SysVarDataBool("DIMSD2", false, "Steuert die Unterdrückung der zweiten Maßlinie", m_db.Dimsd2));
            m_sysVars.Add(new SysVarDataBool("DIMSE1", false, "Unterdrückt die Anzeige der ersten Hilfslinie", m_db.Dimse1));
            m_sysVars.Add(new SysVarDataBool("DIMSE2", false, "Unterdrückt die Anzeige der zweiten Hilfslinie", m_db.Dimse2));
            m_sysVars.Add(new SysVarDataBool("DIMSOXD", false, "Unterdrückt das Zeichnen von Maßlinien außerhalb der Hilfslinien", m_db.Dimsoxd));
            // Reads the DIMSTYLE variable through the interop helper into strVal.
            InteropUtils.GetSysVar("DIMSTYLE", ref strVal);
            // The label here is DimstyleData, not DIMSTYLE. The label is what appears in the name
            // column and what importValues appends to its XPath, so a comparison file must carry
            // an element named DimstyleData for this entry.
            m_sysVars.Add(new SysVarDataString("DimstyleData", true, strVal));
            m_sysVars.Add(new SysVarDataInt("DIMTAD", false, "Steuert die vertikale Position von Text in Bezug auf eine Maßlinie", m_db.Dimtad));
            m_sysVars.Add(new SysVarDataInt("DIMTDEC", false, "Legt die Anzahl der anzuzeigenden Dezimalstellen für Toleranzwertebemaßung mit Primäreinheiten fest", m_db.Dimtdec));
            m_sysVars.Add(new SysVarDataDouble("DIMTFAC", false, "Skalierfaktor für die Texthöhe von Brüchen und Toleranzwerten relativ zur mit DIMTXT festgelegten Höhe des Maßtextes", m_db.Dimtfac));
            m_sysVars.Add(new SysVarDataBool("DIMTIH", false, "Steuert die Position von Maßtext innerhalb der Hilfslinien für alle Bemaßungstypen außer Koordinatenbemaßungen", m_db.Dimtih));
            m_sysVars.Add(new SysVarDataBool("DIMTIX", false, "Zeichnet Text zwischen den Hilfslinien (EIN = Maßtext auch dann zwischen den Hilfslinien, wenn er normalerweise außerhalb platziert würde)", m_db.Dimtix));
            m_sysVars.Add(new SysVarDataDouble("DIMTM", false, "Wenn DIMTOL oder DIMLIM aktiviert ist, legt diese Variable die minimale (untere) Toleranzgrenze für Maßtext fest", m_db.Dimtm));
            m_sysVars.Add(new SysVarDataInt("DIMTMOVE", false, "Setzt die Regeln für die Verschiebung von Maßtext (Führung usw.)", m_db.Dimtmove));
            m_sysVars.Add(new SysVarDataBool("DIMTOFL", false, "Steuert, ob zwischen den Hilfslinien eine Maßlinie gezeichnet werden soll, wenn der Text außerhalb der Hilfslinien platziert wird", m_db.Dimtofl));
            m_sysVars.Add(new SysVarDataBool("DIMTOH", false, "Steuert die Position des Maßtexts außerhalb der Hilfslinien", m_db.Dimtoh));
            m_sysVars.Add(new SysVarDataBool("DIMTOL", false, "Fügt dem Maßtext Toleranzen hinzu. Wenn Sie DIMTOL aktivieren, wird DIMLIM deaktiviert", m_db.Dimtol));
            m_sysVars.Add(new SysVarDataInt("DIMTOLJ", false, "Setzt für Toleranzwerte die vertikale Ausrichtung relativ zum nominalen Maßtext", m_db.Dimtolj));
            m_sysVars.Add(new SysVarDataDouble("DIMTP", false, "Wenn DIMTOL oder DIMLIM aktiviert ist, legt diese Variable die maximale (obere) Toleranzgrenze für Maßtext fest", m_db.Dimtp));
            m_sysVars.Add(new SysVarDataDouble("DIMTSZ", false, "Größe der Schrägstriche, die statt Pfeilspitzen für Linear-, Radius- und Durchmesserbemaßungen gezeichnet werden", m_db.Dimtsz));
            m_sysVars.Add(new SysVarDataDouble("DIMTVP", false, "Steuert die vertikale Position von Maßtext oberhalb oder unterhalb der Maßlinie", m_db.Dimtvp));
            // The dimension text style is another ObjectId turned into a name before storing.
            m_sysVars.Add(new SysVarDataString("DIMTXSTY", false, "Bestimmt den Textstil der Bemaßung", Utils.SymbolIdToName(m_db.Dimtxsty)));
            m_sysVars.Add(new SysVarDataDouble("DIMTXT", false, "Legt die Höhe des Maßtextes fest, außer wenn der aktuelle Textstil eine feste Höhe besitzt", m_db.Dimtxt));
            m_sysVars.Add(new SysVarDataInt("DIMTZIN", false, "Steuert die Unterdrückung von Nullen in Toleranzwerten", m_db.Dimtzin));
            m_sysVars.Add(new SysVarDataBool("DIMUPT", false, "Steuert die Optionen für vom Benutzer positionierten Text", m_db.Dimupt));
            m_sysVars.Add(new SysVarDataInt("DIMZIN", false, "Steuert die Unterdrückung von Nullen im Primäreinheitenwert", m_db.Dimzin));
            m_sysVars.Add(new SysVarDataBool("DISPSILH", false, "Steuert im Drahtmodellmodus die Anzeige von Umrisskurven und Netzen von Volumenkörpern", m_db.DispSilh));
            m_sysVars.Add(new SysVarDataInt("DRAWORDERCTL", false, "Steuert die Zeichnungsreihenfolge-Funktionalität", m_db.DrawOrderCtl));
            // Read through the interop helper as a string, like the other text-valued variables.
            InteropUtils.GetSysVar("DWGCODEPAGE", ref strVal);
            m_sysVars.Add(new SysVarDataString("DWGCODEPAGE", true, "Speichert denselben Wert wie SYSCODEPAGE (aus Kompatibilitätsgründen)", strVal));
            m_sysVars.Add(new SysVarDataDouble("ELEVATION", false, "Speichert die aktuelle Erhebung relativ zum aktuellen BKS", m_db.Elevation));
            // Stringified enum-like value without description, stored as a string entry.
            m_sysVars.Add(new SysVarDataString("EndCaps", false, "" + m_db.EndCaps));
            // Three-dimensional point entries; importValues parses their file text back with
            // Utils.StringToPoint3d.
            m_sysVars.Add(new SysVarDataPoint3d("EXTMAX", true, "Speichert den rechten oberen Punkt der Zeichnungsabmessungen", m_db.Extmax));
            m_sysVars.Add(new SysVarDataPoint3d("EXTMIN", true, "Speichert den linken unteren Punkt der Zeichnungsabmessungen", m_db.Extmin));
            m_sysVars.Add(new SysVarDataBool("EXTNAMES", false, "Legt die Parameter für die Namen von benannten Objekten fest, die in Definitionstabellen gespeichert werden", m_db.AllowExtendedNames));
            m_sysVars.Add(new SysVarDataDouble("FACETRES", false, "Bewirkt eine Anpassung der Glätte von gerenderten und schattierten Objekten (0.01 - 10)", m_db.Facetres));
            m_sysVars.Add(new SysVarDataDouble("FILLETRAD", false, "Speichert den aktuellen Rundungsradius", m_db.Filletrad));
            m_sysVars.Add(new SysVarDataBool("FILLMODE", false, "Legt fest, ob Schraffuren, 2D-Solids und breite Polylinien ausgefüllt werden", m_db.Fillmode));
            // GRIDMODE follows the integer-to-bool pattern shown for DBCSTATE.
            InteropUtils.GetSysVar("GRIDMODE", ref intVal);
            m_sysVars.Add(new SysVarDataBool("GRIDMODE", false, "Legt fest, ob das Raster aktiviert oder deaktiviert ist", Convert.ToBoolean(intVal)));
            // The Point2d overload fills point2dVal, which the next Add stores as a 2D point
            // entry.
            InteropUtils.GetSysVar("GRIDUNIT", ref point2dVal);
            m_sysVars.Add(new SysVarDataPoint2d("GRIDUNIT", false, "Legt den Rasterabstand (X und Y) für das aktuelle Ansichtsfenster fest", point2dVal));
            m_sysVars.Add(new SysVarDataInt("HALOGAP", false, "Gibt den Abstand an, der angezeigt wird, wenn ein Objekt durch ein anderes verdeckt wird", m_db.HaloGap));
            // The handle seed is kept as text, so it is compared as a string rather than as a
            // number.
            m_sysVars.Add(new SysVarDataString("Handseed", true, "HANDSEED is a counter which maintains the next available handle number", "" + m_db.Handseed));
            m_sysVars.Add(new SysVarDataInt("HIDETEXT", false, "Legt fest, ob Textobjekte verarbeitet werden können, während der Befehl VERDECKT aktiv ist", m_db.HideText));
            m_sysVars.Add(new SysVarDataString("HYPERLINKBASE", false, "Legt den Pfad für alle relativen Hyperlinks in der Zeichnung fest", m_db.HyperlinkBase));
            // The insertion base point comes directly from the database property, not from the
            // interop helper.
            m_sysVars.Add(new SysVarDataPoint3d("INSBASE", false, "Speichert den mit BASIS gesetzten Basispunkt, der in BKS-Koordinaten für den aktuellen Bereich angegeben wird", m_db.Insbase));
            m_sysVars.Add(new SysVarDataString("INSUNITS", false, "Zeicheneinheitswert für die automatische Skalierung von Blöcken oder Bildern fest, die aus dem DesignCenter eingefügt werden", "" + m_db.Insunits));
            m_sysVars.Add(new SysVarDataInt("INTERSECTIONCOLOR", false, "Legt die Farbe von Flächenschnittpunkten fest (0 = VONBLOCK, 256 = VONLAYER, 257 = VONOBJEKT)", m_db.IntersectColor));
            m_sysVars.Add(new SysVarDataInt("INTERSECTIONDISPLAY", false, "Legt die Anzeige von Flächenschnittpunkten fest", m_db.IntersectDisplay));
            // The only boolean here without an integer conversion comes straight from the database
            // flag.
            m_sysVars.Add(new SysVarDataBool("IsEmr", true, "True if this drawing database was created by a version of AutoCAD meant for an educational institution instead of a standard AutoCAD version", m_db.IsEmr));
            m_sysVars.Add(new SysVarDataInt("ISOLINES", false, "Bestimmt auf Objekten die Anzahl der Konturlinien pro Oberfläche", m_db.Isolines));
            m_sysVars.Add(new SysVarDataString("JoinStyle", false, "Returns the database's joinstyle header variable value, which may be kJnStylNone, kJnStylRound, kJnStylAngle, kJnStylFlat", "" + m_db.JoinStyle));
            m_sysVars.Add(new SysVarDataBool("LIMCHECK", false, "Steuert die Erzeugung von Objekten außerhalb der Rastergrenzen", m_db.Limcheck));
            // Limits are two-dimensional points read directly from the database.
            m_sysVars.Add(new SysVarDataPoint2d("LIMMAX", false, "Speichert die oberen rechten Rastergrenzen des aktuellen Bereichs (in Weltkoordinaten)", m_db.Limmax));
            m_sysVars.Add(new SysVarDataPoint2d("LIMMIN", false, "Speichert die unteren linken Rastergrenzen des aktuellen Bereichs (in Weltkoordinaten)", m_db.Limmin));
            // Log file name read through the interop helper into strVal.
            InteropUtils.GetSysVar("LOGFILENAME", ref strVal);
            m_sysVars.Add(new SysVarDataString("LOGFILENAME", true, "Legt den Pfad und den Namen der Protokolldatei für die aktuelle Zeichnung fest", strVal));
            m_sysVars.Add(new SysVarDataDouble("LTSCALE", false, "Legt den globalen Skalierfaktor für Linientypen fest. Der Skalierfaktor darf nicht auf null gesetzt werden", m_db.Ltscale));
            m_sysVars.Add(new SysVarDataInt("LUNITS", false, "Bestimmt lineare Einheiten (1 Wissensch., 2 Dezimal, 3 Maschinenbau, 4 Architektur, 5 Bruch)", m_db.Lunits));
            m_sysVars.Add(new SysVarDataInt("LUPREC", false, "Bestimmt die Anzahl der angezeigten Dezimalstellen für Einheiten", m_db.Luprec));
            m_sysVars.Add(new SysVarDataBool("LWDISPLAY", false, "Steuert, ob die Linienstärke angezeigt wird. Diese Einstellung wird mit den einzelnen Registerkarten in der Zeichnung gespeichert", m_db.LineWeightDisplay));
            m_sysVars.Add(new SysVarDataInt("MAXACTVP", false, "Definiert die maximale Anzahl der Ansichtsfenster, die zur gleichen Zeit in einem Layout aktiv sein können", m_db.Maxactvp));
            // The measurement setting is stringified, so its file value is plain text.
            m_sysVars.Add(new SysVarDataString("MEASUREMENT", false, "Zeichnungseinheiten für die aktuelle Zeichnung (Britisch oder Metrisch). Steuert, welche Schraffurmuster- und Linientypdateien verwendet werden", "" + m_db.Measurement));
            m_sysVars.Add(new SysVarDataBool("MIRRTEXT", false, "Steuert die Anzeige von Text mit dem Befehl SPIEGELN", m_db.Mirrtext));
            // The double overload fills doubleVal, stored as a floating-point entry.
            InteropUtils.GetSysVar("MSOLESCALE", ref doubleVal);
            m_sysVars.Add(new SysVarDataDouble("MSOLESCALE", false, "Steuert die Größe eines OLE-Objekts mit Text, das in den Modellbereich eingefügt wird", doubleVal));
            m_sysVars.Add(new SysVarDataInt("OBSCUREDCOLOR", false, "Legt die Farbe von verdeckten Linien fest (0 = VonBlock, 256 = VonLayer, 257 = VonObjekt)", m_db.ObscuredColor));
            m_sysVars.Add(new SysVarDataInt("OBSCUREDLTYPE", false, "Legt den Linientyp von verdeckten Linien fest. Im Gegensatz zu regulären Linientypen erhalten sich verborgene Linientypen unabhängig von Zoom-Ebenen", m_db.ObscuredLineType));
            // OLEFRAME keeps its integer value instead of being turned into a bool.
            InteropUtils.GetSysVar("OLEFRAME", ref intVal);
            m_sysVars.Add(new SysVarDataInt("OLEFRAME", false, "Steuert, ob ein Rahmen in allen OLE-Objekten in der Zeichnung angezeigt und geplottet wird", intVal));
            m_sysVars.Add(new SysVarDataBool("OLESTARTUP", false, "Steuert, ob die Quellanwendungen von eingebetteten OLE-Objekten beim Plotten geladen werden", m_db.OleStartUp));
            m_sysVars.Add(new SysVarDataBool("ORTHOMODE", false, "Beschränkt Cursorbewegungen auf die Lotrechte", m_db.Orthomode));
            m_sysVars.Add(new SysVarDataInt("PDMODE", false, "Steuert, wie Punktobjekte angezeigt werden", m_db.Pdmode));
            m_sysVars.Add(new SysVarDataDouble("PDSIZE", false, "Legt die Anzeigegröße von Punktobjekten fest", m_db.Pdsize));
            m_sysVars.Add(new SysVarDataBool("PELLIPSE", false, "Steuert den mit ELLIPSE erstellten Ellipsentyp (0 = Ellipse, 1 = Polylinie)", m_db.PlineEllipse));
            // Entries labelled with mixed case come from paper-space database properties and are
            // added without description text.
            m_sysVars.Add(new SysVarDataDouble("Pelevation", true, m_db.Pelevation));
            // Paper-space extent points use the same Point3d entry type as EXTMAX and EXTMIN.
            m_sysVars.Add(new SysVarDataPoint3d("Pextmax", true, m_db.Pextmax));
            m_sysVars.Add(new SysVarDataPoint3d("Pextmin", true, m_db.Pextmin));
            m_sysVars.Add(new SysVarDataPoint3d("Pinsbase", true, m_db.Pinsbase));
            m_sysVars.Add(new SysVarDataBool("Plimcheck", true, m_db.Plimcheck));
            // Paper-space limits are stored as 2D points like LIMMAX and LIMMIN.
            m_sysVars.Add(new SysVarDataPoint2d("Plimmax", true, m_db.Plimmax));
            m_sysVars.Add(new SysVarDataPoint2d("Plimmin", true, m_db.Plimmin));
            m_sysVars.Add(new SysVarDataBool("PLINEGEN", false, "Bestimmt, wie Linientypmuster in der Umgebung der Kontrollpunkte einer zweidimensionalen Polylinie erzeugt werden", m_db.Plinegen));
            InteropUtils.GetSysVar("PLINETYPE", ref intVal);
            m_sysVars.Add(new SysVarDataInt("PLINETYPE", false, "Bestimmt, ob AutoCAD optimierte zweidimensionale Polylinien verwendet", intVal));
            m_sysVars.Add(new SysVarDataDouble("PLINEWID", false, "Speichert die Vorgabebreite für Polylinien", m_db.Plinewid));
            InteropUtils.GetSysVar("PROJECTNAME", ref strVal);
            m_sysVars.Add(new SysVarDataString("PROJECTNAME", false, "Weist der aktuellen Zeichnung einen Projektnamen zu", strVal));
            // PROXYGRAPHICS is read as an integer and stored as a bool via Convert.ToBoolean.
            InteropUtils.GetSysVar("PROXYGRAPHICS", ref intVal);
            m_sysVars.Add(new SysVarDataBool("PROXYGRAPHICS", false, "Bestimmt, ob grafische Darstellungen von Proxy-Objekten in die Zeichnung aufgenommen werden sollen", Convert.ToBoolean(intVal)));
            m_sysVars.Add(new SysVarDataBool("PSLTSCALE", false, "Steuert die Skalierung von Linientypen im Papierbereich", m_db.Psltscale));
            m_sysVars.Add(new SysVarDataBool("PSTYLEMODE", true, "Zeigt an, ob die aktuelle Zeichnung den Modus Farbabhängige Plotstile oder Benannte Plotstile aufweist", m_db.PlotStyleMode));
            // Viewport scale read through the interop helper into doubleVal.
            InteropUtils.GetSysVar("PSVPSCALE", ref doubleVal);
            m_sysVars.Add(new SysVarDataDouble("PSVPSCALE", false, "Legt den Anzeige-Skalierungsfaktor für alle neu erstellten Ansichtsfenster fest", doubleVal));
            InteropUtils.GetSysVar("PUCSBASE", ref strVal);
            m_sysVars.Add(new SysVarDataString("PUCSBASE", false, "Speichert den Namen des BKS, mit dem der Ursprung und die Ausrichtung für die orthogonalen BKS-Einstellungen festgelegt werden (nur Papierbereich)", strVal));
            m_sysVars.Add(new SysVarDataPoint3d("Pucsorg", true, m_db.Pucsorg));
            // The paper-space orthographic setting is stringified and stored without description.
            m_sysVars.Add(new SysVarDataString("PucsOrthographic", true, "" + m_db.PucsOrthographic));
            // Paper-space UCS axis directions are stored as 3D vectors; importValues parses them
            // back with Utils.StringToVector3d.
            m_sysVars.Add(new SysVarDataVector3d("Pucsxdir", true, m_db.Pucsxdir));
            m_sysVars.Add(new SysVarDataVector3d("Pucsydir", true, m_db.Pucsydir));
            m_sysVars.Add(new SysVarDataBool("QTEXTMODE", false, "Steuert, wie Text angezeigt wird (0 = Text, 1 = Rahmen)", m_db.Qtextmode));
            m_sysVars.Add(new SysVarDataBool("REGENMODE", false, "Steuert die automatische Regenerierung von Zeichnungen", m_db.Regenmode));
            m_sysVars.Add(new SysVarDataInt("SHADEDGE", false, "Steuert das Schattieren von Kanten bei einem Rendering", m_db.Shadedge));
            m_sysVars.Add(new SysVarDataInt("SHADEDIF", false, "Bestimmt das Verhältnis des diffusen Reflexionslichts zum Umgebungslicht", m_db.Shadedif));
            m_sysVars.Add(new SysVarDataDouble("SKETCHINC", false, "Bestimmt die Skizziergenauigkeit für den Befehl SKIZZE", m_db.Sketchinc));
            m_sysVars.Add(new SysVarDataBool("SKPOLY", false, "Legt fest, ob mit dem Befehl SKIZZE Linien oder Polylinien erstellt werden", m_db.Skpoly));
            // Snap settings for the current viewport are fetched one after another through the
            // same scratch locals; each Add must follow its own GetSysVar call because the next
            // call overwrites the local.
            InteropUtils.GetSysVar("SNAPANG", ref doubleVal);
            m_sysVars.Add(new SysVarDataDouble("SNAPANG", false, "Setzt Fang- und Rasterdrehwinkel für das aktuelle Ansichtsfenster. Der angegebene Winkel ist relativ zum aktuellen BKS", doubleVal));
            InteropUtils.GetSysVar("SNAPBASE", ref point2dVal);
            m_sysVars.Add(new SysVarDataPoint2d("SNAPBASE", false, "Bestimmt unter Bezug auf das aktuelle BKS den Fang- und Rasterursprungspunkt für das aktuelle Ansichtsfenster", point2dVal));
            InteropUtils.GetSysVar("SNAPISOPAIR", ref intVal);
            m_sysVars.Add(new SysVarDataInt("SNAPISOPAIR", false, "Steuert die isometrische Ebene für das aktuelle Ansichtsfenster( 0 = Links, 1 = Oben, 2 = Rechts)", intVal));
            InteropUtils.GetSysVar("SNAPMODE", ref intVal);
            m_sysVars.Add(new SysVarDataBool("SNAPMODE", false, "Aktiviert und deaktiviert den Fangmodus", Convert.ToBoolean(intVal)));
            // SNAPSTYL is stored as a bool while SNAPTYPE below keeps its integer, even though
            // both pass through intVal.
            InteropUtils.GetSysVar("SNAPSTYL", ref intVal);
            m_sysVars.Add(new SysVarDataBool("SNAPSTYL", false, "Setzt den Fangstil für das aktuelle Ansichtsfenster", Convert.ToBoolean(intVal)));
            InteropUtils.GetSysVar("SNAPTYPE", ref intVal);
            m_sysVars.Add(new SysVarDataInt("SNAPTYPE", false, "Setzt den Fangstil für das aktuelle Ansichtsfenster", intVal));
            InteropUtils.GetSysVar("SNAPUNIT", ref point2dVal);
            m_sysVars.Add(new SysVarDataPoint2d("SNAPUNIT", false, "Legt den Fangwert für das aktuelle Ansichtsfenster fest", point2dVal));
            // The sort setting is added with no description argument.
            m_sysVars.Add(new SysVarDataInt("SORTENTS", false, m_db.SortEnts));
            m_sysVars.Add(new SysVarDataBool("SPLFRAME", false, "Steuert die Anzeige von Splines und kurvenangeglichenen Polylinien", m_db.Splframe));
            m_sysVars.Add(new SysVarDataInt("SPLINESEGS", false, "Bestimmt die Anzahl von Liniensegmenten für die einzelnen kurvenangeglichenen Polylinien", m_db.Splinesegs));
            m_sysVars.Add(new SysVarDataInt("SPLINETYPE", false, "Legt den Typ der Kurve fest, die mit der Option Spline des Befehls PEDIT erstellt wird", m_db.Splinetype));
            // The style sheet name is added with no description argument.
            m_sysVars.Add(new SysVarDataString("STYLESHEET", false, m_db.StyleSheet));
            m_sysVars.Add(new SysVarDataInt("SURFTAB1", false, "Setzt die Anzahl der Tabellationen, die für die Befehle REGELOB und TABOB erstellt werden sollen", m_db.Surftab1));
            m_sysVars.Add(new SysVarDataInt("SURFTAB2", false, "Stellt die Netzdichte in N-Richtung für die Befehle ROTOB und KANTOB ein", m_db.Surftab2));
            m_sysVars.Add(new SysVarDataInt("SURFTYPE", false, "Steuert den Typ der Oberfläche, die mit der Option Glättung des Befehls PEDIT geglättet werden soll", m_db.Surftype));
            m_sysVars.Add(new SysVarDataInt("SURFU", false, "Bestimmt die Oberflächendichte in M-Richtung für die Option Glättung im Befehl PEDIT", m_db.Surfu));
            m_sysVars.Add(new SysVarDataInt("SURFV", false, "Bestimmt die Oberflächendichte in N-Richtung für die Option Glättung im Befehl PEDIT", m_db.Surfv));
            // The Point3d overload fills point3dVal for the target point.
            InteropUtils.GetSysVar("TARGET", ref point3dVal);
            m_sysVars.Add(new SysVarDataPoint3d("TARGET", true, "Speichert die Position des Zielpunkts (in BKS-Koordinaten) für das aktuelle Ansichtsfenster", point3dVal));
            // The four timestamps are stringified, so they are stored and imported as plain text
            // and compared in that form.
            m_sysVars.Add(new SysVarDataString("TDCREATE", true, "Speichert Zeit und Datum der Zeichnungserstellung (lokale Angaben)", "" + m_db.Tdcreate));
            m_sysVars.Add(new SysVarDataString("TDUCREATE", true, "Speichert Datum und Zeit der Zeichnungserstellung (universelle Angaben)", "" + m_db.Tducreate));
            m_sysVars.Add(new SysVarDataString("TDUPDATE", true, "Speichert Zeit und Datum des letzten Aktualisierungs-/Speichervorgangs (lokale Angaben)", "" + m_db.Tdupdate));
            m_sysVars.Add(new SysVarDataString("TDUUPDATE", true, "Speichert Zeit und Datum des letzten Aktualisierungs-/Speichervorgangs (universelle Angaben)", "" + m_db.Tduupdate));
            m_sysVars.Add(new SysVarDataDouble("TEXTSIZE", false, "Vorgabehöhe für neue Textobjekte, die mit dem aktuellen Textstil gezeichnet werden", m_db.Textsize));
            // The current text style is read by name through the interop helper, unlike DIMTXSTY,
            // which is converted from an id.
            InteropUtils.GetSysVar("TEXTSTYLE", ref strVal);
            m_sysVars.Add(new SysVarDataString("TEXTSTYLE", false, "Definiert den Namen des aktuellen Textstils", strVal));
            InteropUtils.GetSysVar("THICKNESS", ref doubleVal);
            m_sysVars.Add(new SysVarDataDouble("THICKNESS", false, "Legt die aktuelle Höhe für 3D-Objekte fest", doubleVal));
            m_sysVars.Add(new SysVarDataBool("TILEMODE", false, "Macht die Registerkarte Modell oder die letzte Layout-Registerkarte zur aktuellen Registerkarte", m_db.TileMode));
            m_sysVars.Add(new SysVarDataDouble("TRACEWID", false, "Stellt die Vorgabe-Breite für den Befehl BAND ein", m_db.Tracewid));
            m_sysVars.Add(new SysVarDataInt("TREEDEPTH", false, "Legt die maximale Tiefe fest, d. h. wie oft sich der baumartig strukturierte Raumindex verzweigen darf", m_db.Treedepth));
            m_sysVars.Add(new SysVarDataInt("TSTACKALIGN", false, "Steuert die vertikale Ausrichtung von gestapeltem Text (0 = Unten, 1 = Zentriert, 2 = Oben)", m_db.TStackAlign));
            m_sysVars.Add(new SysVarDataInt("TSTACKSIZE", false, "Steuert den Prozentsatz der Höhe für den gestapelten Text relativ zur aktuellen Höhe des ausgewählten Textes", m_db.TstackSize));
            // The UCS base name is read through the interop helper into strVal.
            InteropUtils.GetSysVar("UCSBASE", ref strVal);
            m_sysVars.Add(new SysVarDataString("UCSBASE", false, "Speichert den Namen des BKS, der Ursprung und Ausrichtung für die orthogonalen BKS-Einstellungen bezeichnet", strVal));
            InteropUtils.GetSysVar("UCSFOLLOW", ref intVal);
            m_sysVars.Add(new SysVarDataBool("UCSFOLLOW", false, "Erzeugt bei jedem Wechsel von einem BKS zu einem anderen eine Draufsicht", Convert.ToBoolean(intVal)));
            InteropUtils.GetSysVar("UCSNAME", ref strVal);
            m_sysVars.Add(new SysVarDataString("UCSNAME", true, "Speichert den Namen des aktuellen Koordinatensystems für das aktuelle Ansichtsfenster im aktuellen Bereich", strVal));
            m_sysVars.Add(new SysVarDataPoint3d("UCSORG", true, "Speichert den Ursprungspunkt des aktuellen Koordinatensystems für das aktuelle Ansichtsfenster im aktuellen Bereich", m_db.Ucsorg));
            // The orthographic UCS setting is stringified like PucsOrthographic.
            m_sysVars.Add(new SysVarDataString("UCSORTHO", false, "Bestimmt, ob die zugehörige Einstellung für das orthogonale BKS automatisch wiederhergestellt werden soll, wenn Sie eine orthogonale Ansicht wiederherstellen", "" + m_db.UcsOrthographic));
            InteropUtils.GetSysVar("UCSVP", ref intVal);
            m_sysVars.Add(new SysVarDataInt("UCSVP", false, "Bestimmt, ob das BKS in den Ansichtsfenstern unverändert bleibt oder Änderungen am BKS des aktuellen Ansichtsfensters übernommen werden", intVal));
            m_sysVars.Add(new SysVarDataVector3d("UCSXDIR", true, "Speichert die X-Richtung des aktuellen BKS im aktuellen Ansichtsfenster des aktuellen Bereichs", m_db.Ucsxdir));
            m_sysVars.Add(new SysVarDataVector3d("UCSYDIR", true, "Speichert die Y-Richtung des aktuellen BKS im aktuellen Ansichtsfenster des aktuellen Bereichs", m_db.Ucsydir));
            // The undo control bit code is kept as an integer entry.
            InteropUtils.GetSysVar("UNDOCTL", ref intVal);
            m_sysVars.Add(new SysVarDataInt("UNDOCTL", true, "Speichert einen Bitcode, der den Status für die Optionen Auto und Steuern des Befehls ZURÜCK anzeigt", intVal));
            m_sysVars.Add(new SysVarDataBool("UndoRecording", true, m_db.UndoRecording));
            m_sysVars.Add(new SysVarDataInt("UNITMODE", false, "Steuert das Anzeigeformat für Einheiten", m_db.Unitmode));
            InteropUtils.GetSysVar("UPDATETHUMBNAIL", ref intVal);
            m_sysVars.Add(new SysVarDataInt("UPDATETHUMBNAIL", false, "Steuert die Aktualisierung von Miniaturvoransichten im Manager für Planungsunterlagen", intVal));
            // The five user integers, reals and strings repeat one shared description per group;
            // integers and reals come from database properties, strings from the interop helper.
            m_sysVars.Add(new SysVarDataInt("USERI1", false, "USERI1, USERI2, USERI3, USERI4 und USERI5 werden zum Speichern und Abrufen von Ganzzahlwerten verwendet", m_db.Useri1));
            m_sysVars.Add(new SysVarDataInt("USERI2", false, "USERI1, USERI2, USERI3, USERI4 und USERI5 werden zum Speichern und Abrufen von Ganzzahlwerten verwendet", m_db.Useri2));
            m_sysVars.Add(new SysVarDataInt("USERI3", false, "USERI1, USERI2, USERI3, USERI4 und USERI5 werden zum Speichern und Abrufen von Ganzzahlwerten verwendet", m_db.Useri3));
            m_sysVars.Add(new SysVarDataInt("USERI4", false, "USERI1, USERI2, USERI3, USERI4 und USERI5 werden zum Speichern und Abrufen von Ganzzahlwerten verwendet", m_db.Useri4));
            m_sysVars.Add(new SysVarDataInt("USERI5", false, "USERI1, USERI2, USERI3, USERI4 und USERI5 werden zum Speichern und Abrufen von Ganzzahlwerten verwendet", m_db.Useri5));
            m_sysVars.Add(new SysVarDataDouble("USERR1", false, "USERR1, USERR2, USERR3, USERR4 und USERR5 werden zum Speichern und Abrufen von reellen Zahlen verwendet", m_db.Userr1));
            m_sysVars.Add(new SysVarDataDouble("USERR2", false, "USERR1, USERR2, USERR3, USERR4 und USERR5 werden zum Speichern und Abrufen von reellen Zahlen verwendet", m_db.Userr2));
            m_sysVars.Add(new SysVarDataDouble("USERR3", false, "USERR1, USERR2, USERR3, USERR4 und USERR5 werden zum Speichern und Abrufen von reellen Zahlen verwendet", m_db.Userr3));
            m_sysVars.Add(new SysVarDataDouble("USERR4", false, "USERR1, USERR2, USERR3, USERR4 und USERR5 werden zum Speichern und Abrufen von reellen Zahlen verwendet", m_db.Userr4));
            m_sysVars.Add(new SysVarDataDouble("USERR5", false, "USERR1, USERR2, USERR3, USERR4 und USERR5 werden zum Speichern und Abrufen von reellen Zahlen verwendet", m_db.Userr5));
            // Each user string needs its own GetSysVar call right before its Add, since all five
            // pass through the same strVal.
            InteropUtils.GetSysVar("USERS1", ref strVal);
            m_sysVars.Add(new SysVarDataString("USERS1", false, "USERS1, USERS2, USERS3, USERS4 und USERS5 werden zum Speichern und Abrufen von Textzeichenfolgen verwendet", strVal));
            InteropUtils.GetSysVar("USERS2", ref strVal);
            m_sysVars.Add(new SysVarDataString("USERS2", false, "USERS1, USERS2, USERS3, USERS4 und USERS5 werden zum Speichern und Abrufen von Textzeichenfolgen verwendet", strVal));
            InteropUtils.GetSysVar("USERS3", ref strVal);
            m_sysVars.Add(new SysVarDataString("USERS3", false, "USERS1, USERS2, USERS3, USERS4 und USERS5 werden zum Speichern und Abrufen von Textzeichenfolgen verwendet", strVal));
            InteropUtils.GetSysVar("USERS4", ref strVal);
            m_sysVars.Add(new SysVarDataString("USERS4", false, "USERS1, USERS2, USERS3, USERS4 und USERS5 werden zum Speichern und Abrufen von Textzeichenfolgen verwendet", strVal));
            InteropUtils.GetSysVar("USERS5", ref strVal);
            m_sysVars.Add(new SysVarDataString("USERS5", false, "USERS1, USERS2, USERS3, USERS4 und USERS5 werden zum Speichern und Abrufen von Textzeichenfolgen verwendet", strVal));
            m_sysVars.Add(new SysVarDataBool("Usrtimer", true, m_db.Usrtimer));
            // View centre, direction, mode, size and twist are read through the interop helper
            // with the point, vector, integer and double overloads in turn.
            InteropUtils.GetSysVar("VIEWCTR", ref point3dVal);
            m_sysVars.Add(new SysVarDataPoint3d("VIEWCTR", true, "Speichert den Ansichtsmittelpunkt des aktuellen Ansichtsfensters. Wird als BKS-Koordinate ausgedrückt", point3dVal));
            // The Vector3d overload fills vec3dVal for the view direction.
            InteropUtils.GetSysVar("VIEWDIR", ref vec3dVal);
            m_sysVars.Add(new SysVarDataVector3d("VIEWDIR", true, "Speichert die Ansichtsrichtung für das aktuelle Ansichtsfenster. Wird in BKS-Koordinaten ausgedrückt", vec3dVal));
            InteropUtils.GetSysVar("VIEWMODE", ref intVal);
            m_sysVars.Add(new SysVarDataInt("VIEWMODE", true, "Speichert den Ansichtsmodus für das aktuelle Ansichtsfenster als Bitcode", intVal));
            InteropUtils.GetSysVar("VIEWSIZE", ref doubleVal);
            m_sysVars.Add(new SysVarDataDouble("VIEWSIZE", true, "Speichert die Höhe des aktuellen Ansichtsfensters in Zeichnungseinheiten", doubleVal));
            InteropUtils.GetSysVar("VIEWTWIST", ref doubleVal);
            m_sysVars.Add(new SysVarDataDouble("VIEWTWIST", true, "Speichert den Ansichtsdrehwinkel für das aktuelle Ansichtsfenster", doubleVal));
            // Added without description text, directly from the database property.
            m_sysVars.Add(new SysVarDataDouble("ViewportScaleDefault", true, m_db.ViewportScaleDefault));
            m_sysVars.Add(new SysVarDataBool("VISRETAIN", false, "Steuert Sichtbarkeit, Farbe, Linientyp, Linienstärke und Plotstile von XRef-unabhängigen Layern (falls PSTYLEPOLICY auf 0 gesetzt ist)", m_db.Visretain));
            // Virtual screen corners are read into point3dVal, one after the other.
            InteropUtils.GetSysVar("VSMAX", ref point3dVal);
            m_sysVars.Add(new SysVarDataPoint3d("VSMAX", true, "Speichert die rechte obere Ecke des virtuellen Bildschirms im aktuellen Ansichtsfenster. Wird als BKS-Koordinate ausgedrückt", point3dVal));
            InteropUtils.GetSysVar("VSMIN", ref point3dVal);
            m_sysVars.Add(new SysVarDataPoint3d("VSMIN", true, "Speichert die linke untere Ecke des virtuellen Bildschirms im aktuellen Ansichtsfenster. Wird als BKS-Koordinate ausgedrückt", point3dVal));
            // Last entry; the row order on screen and the order importValues walks end here.
            m_sysVars.Add(new SysVarDataBool("WORLDVIEW", false, "Legt fest, ob sich die Eingaben zu den Befehlen 3DORBIT, DANSICHT und APUNKT auf das WKS (Vorgabe) oder auf das aktuelle BKS beziehen", m_db.Worldview));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when called from Dispose; components is null
            // here, so only the base class cleanup runs.
            if (disposing && components != null)
                components.Dispose();
            // Base cleanup always runs, whether or not there were components to release.
            base.Dispose(disposing);
        }

        # region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.m_menuFile = new System.Windows.Forms.MenuItem();
            this.m_menuFileLoad = new System.Windows.Forms.MenuItem();
            this.m_menuFileSave = new System.Windows.Forms.MenuItem();
            this.m_menuFileSep1 = new System.Windows.Forms.MenuItem();
            this.m_menuFileSaveXSD = new System.Windows.Forms.MenuItem();
            this.m_menuFileSep2 = new System.Windows.Forms.MenuItem();
            this.m_menuFileQuit = new System.Windows.Forms.MenuItem();
            this.m_menuEdit = new System.Windows.Forms.MenuItem();
            this.m_menuEditAdoptmarked = new System.Windows.Forms.MenuItem();
            this.m_menuEditAdoptall = new System.Windows.Forms.MenuItem();
            this.m_menuEditSep1 = new System.Windows.Forms.MenuItem();
            this.m_menuEditCopy = new System.Windows.Forms.MenuItem();
            this.m_menuEditPaste = new System.Windows.Forms.MenuItem();
            this.m_menuView = new System.Windows.Forms.MenuItem();
            this.m_menuViewDiffonly = new System.Windows.Forms.MenuItem();
            this.m_menuViewNodims = new System.Windows.Forms.MenuItem();
            this.m_menuHelp = new System.Windows.Forms.MenuItem();
            this.m_menuHelpContents = new System.Windows.Forms.MenuItem();
            this.m_menuHelpSep1 = new System.Windows.Forms.MenuItem();
            this.m_menuHelpAbout = new System.Windows.Forms.MenuItem();
            this.lv = new System.Windows.Forms.ListView();
            this.chVarname = new System.Windows.Forms.ColumnHeader();
            this.chLeft = new System.Windows.Forms.ColumnHeader();
            this.chRight = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chDescr = new System.Windows.Forms.ColumnHeader();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuFile,
            this.m_menuEdit,
            this.m_menuView,
            this.m_menuHelp});
            // 
            // m_menuFile
            // 
            this.m_menuFile.Index = 0;
            this.m_menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuFileLoad,
            this.m_menuFileSave,
            this.m_menuFileSep1,
            this.m_menuFileSaveXSD,
            this.m_menuFileSep2,
            this.m_menuFileQuit});
            this.m_menuFile.Text = "Datei";
            // 
            // m_menuFileLoad
            // 
            this.m_menuFileLoad.Index = 0;
            this.m_menuFileLoad.Text = "Öffnen";
            this.m_menuFileLoad.Click += new System.EventHandler(this.menuFileLoad_Click);
            // 
            // m_menuFileSave
            // 
            this.m_menuFileSave.Index = 1;
            this.m_menuFileSave.Text = "Speichern";
            this.m_menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // m_menuFileSep1
            // 
            this.m_menuFileSep1.Index = 2;
            this.m_menuFileSep1.Text = "-";
            // 
            // m_menuFileSaveXSD
            // 
            this.m_menuFileSaveXSD.Index = 3;
            this.m_menuFileSaveXSD.Text = "XSD speichern";
            this.m_menuFileSaveXSD.Click += new System.EventHandler(this.menuFileSaveXSD_Click);
            // 
            // m_menuFileSep2
            // 
            this.m_menuFileSep2.Index = 4;
            this.m_menuFileSep2.Text = "-";
            // 
            // m_menuFileQuit
            // 
            this.m_menuFileQuit.Index = 5;
            this.m_menuFileQuit.Text = "Beenden";
            this.m_menuFileQuit.Click += new System.EventHandler(this.menuFileQuit_Click);
            // 
            // m_menuEdit
            // 
            this.m_menuEdit.Index = 1;
            this.m_menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuEditAdoptmarked,
            this.m_menuEditAdoptall,
            this.m_menuEditSep1,
            this.m_menuEditCopy,
            this.m_menuEditPaste});
            this.m_menuEdit.Text = "Bearbeiten";
            // 
            // m_menuEditAdoptmarked
            // 
            this.m_menuEditAdoptmarked.Index = 0;
            this.m_menuEditAdoptmarked.Text = "Markierte übernehmen";
            // 
            // m_menuEditAdoptall
            // 
            this.m_menuEditAdoptall.Index = 1;
            this.m_menuEditAdoptall.Text = "Alle übernehmen";
            // 
            // m_menuEditSep1
            // 
            this.m_menuEditSep1.Index = 2;
            this.m_menuEditSep1.Text = "-";
            // 
            // m_menuEditCopy
            // 
            this.m_menuEditCopy.Index = 3;
            this.m_menuEditCopy.Text = "Kopieren";
            // 
            // m_menuEditPaste
            // 
            this.m_menuEditPaste.Index = 4;
            this.m_menuEditPaste.Text = "Einfügen";
            // 
            // m_menuView
            // 
            this.m_menuView.Index = 2;
            this.m_menuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuViewDiffonly,
            this.m_menuViewNodims});
            this.m_menuView.Text = "Ansicht";
            // 
            // m_menuViewDiffonly
            // 
            this.m_menuViewDiffonly.Index = 0;
            this.m_menuViewDiffonly.Text = "Nur Unterschiede";
            this.m_menuViewDiffonly.Click += new System.EventHandler(this.menuViewDiffonly_Click);
            // 
            // m_menuViewNodims
            // 
            this.m_menuViewNodims.Index = 1;
            this.m_menuViewNodims.Text = "Keine Bemaßungsvariablen";
            this.m_menuViewNodims.Click += new System.EventHandler(this.menuViewNodims_Click);
            // 
            // m_menuHelp
            // 
            this.m_menuHelp.Index = 3;
            this.m_menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuHelpContents,
            this.m_menuHelpSep1,
            this.m_menuHelpAbout});
            this.m_menuHelp.Text = "Hilfe";
            // 
            // m_menuHelpContents
            // 
            this.m_menuHelpContents.Index = 0;
            this.m_menuHelpContents.Text = "Inhalt";
            // 
            // m_menuHelpSep1
            // 
            this.m_menuHelpSep1.Index = 1;
            this.m_menuHelpSep1.Text = "-";
            // 
            // m_menuHelpAbout
            // 
            this.m_menuHelpAbout.Index = 2;
            this.m_menuHelpAbout.Text = "Über CompareSysVars";
            // 
            // lv
            // 
            this.lv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chVarname,
            this.chLeft,
            this.chRight,
            this.chType,
            this.chDescr});
            this.lv.GridLines = true;
            this.lv.Location = new System.Drawing.Point(8, 8);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(664, 392);
            this.lv.TabIndex = 0;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
            // 
            // chVarname
            // 
            this.chVarname.Text = "Variablenname";
            this.chVarname.Width = 140;
            // 
            // chLeft
            // 
            this.chLeft.Text = "In Zeichnung";
            this.chLeft.Width = 150;
            // 
            // chRight
            // 
            this.chRight.Text = "Vergleich";
            this.chRight.Width = 150;
            // 
            // chType
            // 
            this.chType.Text = "Datentyp";
            this.chType.Width = 120;
            // 
            // chDescr
            // 
            this.chDescr.Text = "Beschreibung";
            this.chDescr.Width = 3000;
            // 
            // statusBar
            // 
            this.statusBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.None;
            this.statusBar.Location = new System.Drawing.Point(0, 407);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1580, 24);
            this.statusBar.TabIndex = 1;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "doc1";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(680, 431);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.statusBar,
            this.lv});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "CSysVars";
            this.ResumeLayout(false);

        }
        # endregion

        /// <summary>
        /// Writes the current list through XmlUtils.saveAsXml to the chosen file; cancelling the
        /// dialog only repaints.
        /// </summary>
        private void menuFileSave_Click(object sender, System.EventArgs e)
        {
            // The filter is reset on every call because the XSD save uses the same dialog with a
            // different filter.
            saveFileDialog1.Filter = "XML-Dateien (*.xml)|*.xml";
            saveFileDialog1.InitialDirectory = ".";
            saveFileDialog1.FilterIndex = 0;
            // Nothing is written unless the user confirms the dialog with OK.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Repaints the form after the dialog closes and before the save call, so the area
                // under the dialog is redrawn first.
                this.Refresh();
                // Saves the whole list, independent of which rows the current filters show.
                XmlUtils.saveAsXml(saveFileDialog1.FileName, m_sysVars);
            }
            else
                this.Refresh();
        }

        /// <summary>
        /// Load sequence: validate the file against the schema, parse it, copy the values into the
        /// list, set comparison mode and redraw. If validation reports anything, the message is
        /// shown and the list, the flags and the view are left unchanged.
        /// </summary>
        private void menuFileLoad_Click(object sender, System.EventArgs e)
        {
        // Set the file dialog to filter for XML files.
        openFileDialog1.Filter = "XML-Dateien (*.xml)|*.xml";

        // Start folder and filter index are set on every call, so a previous load does not leave
        // them altered.
        openFileDialog1.InitialDirectory = ".";
        openFileDialog1.FilterIndex = 0;
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            this.Refresh();
            // Validation uses the schema stream built from the same list that importValues walks,
            // so a file that passes is checked against exactly these labels.
            string errorSum = XmlUtils.Validate(openFileDialog1.FileName, m_xsdValidationStream);
            // An empty string is the only result treated as success; any other text is shown as
            // the error summary.
            if (errorSum == string.Empty)
            {
                // The file is parsed a second time here, after validation, into the document that
                // importValues queries.
                XmlDocument xmlDoc = XmlUtils.loadXml(openFileDialog1.FileName);
                importValues(xmlDoc);
                // enable Spalte Vergleich
                m_compareLoaded = true;
                // Redraws with both value columns and the current filters.
                displayData();
                
            }
            else
                MessageBox.Show(errorSum);
        }
        else
            this.Refresh();
        }
        /// <summary>
        /// This method imports the variable values form XML.
        /// </summary>
        /// <param name="xmlDoc">loaded XML to import</param>
        private void importValues(XmlDocument xmlDoc)
        {
            // The loop walks the variable list, not the file, so elements in the file that match
            // no label are never read.
            for (int i = 0; i < m_sysVars.Count; i++)
            {
                // Each element is cast to the base type so its label and type name can be read
                // before the type-specific cast below.
                SysVarData data = (SysVarData) m_sysVars[i];
                // The label becomes the child element name under the root, for example
                // /SetOfVariables/ANGBASE; its inner text is the value as written in the file.
                string val = xmlDoc.SelectSingleNode("/SetOfVariables/" + data.Label).InnerText;
                // The branch follows the type name from typeStr, and each case casts to the class
                // whose typeStr returns that name, so a new entry class needs both a new type name
                // and a case here.
                switch (data.typeStr())
                {
                    // Parsed with Convert.ToInt32, which uses the current culture.
                    case "Ganzzahl":
                        ((SysVarDataInt) data).ValueR = Convert.ToInt32(val);
                        break;
                    // Floating-point values are parsed with the invariant culture, so a file value
                    // such as 25.4 reads as twenty-five point four regardless of the user's locale
                    // settings.
                    case "Fließkommazahl":
                        ((SysVarDataDouble) data).ValueR = Convert.ToDouble(val, CultureInfo.InvariantCulture);
                        break;
                    // Strings are copied as they are, with no parsing.
                    case "Zeichenkette":
                        ((SysVarDataString) data).ValueR = val;
                        break;
                    // Convert.ToBoolean on a string accepts only the words True or False, in any
                    // letter case, and throws FormatException for text such as 1.
                    case "Boolean":
                        ((SysVarDataBool) data).ValueR = Convert.ToBoolean(val);
                        break;
                    // Point text goes through Utils.StringToPoint3d and the result is stored as
                    // the right-hand value.
                    case "Punkt3d":
                        ((SysVarDataPoint3d) data).ValueR = Utils.StringToPoint3d(val);
                        break;
                    // Two-dimensional point text goes through Utils.StringToPoint2d.
                    case "Punkt2d":
                        ((SysVarDataPoint2d) data).ValueR = Utils.StringToPoint2d(val);
                        break;
                    // Vector text goes through Utils.StringToVector3d.
                    case "Vektor3d":
                        ((SysVarDataVector3d) data).ValueR = Utils.StringToVector3d(val);
                        break;
                    // Handles entries typed as two-dimensional vectors through
                    // Utils.StringToVector2d.
                    case "Vektor2d":
                        ((SysVarDataVector2d) data).ValueR = Utils.StringToVector2d(val);
                        break;
                    // Any type name not listed above leaves that entry's right-hand value
                    // untouched.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Updates the status bar on every selection change of the list view.
        /// </summary>
        private void lv_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With exactly one selected row, subitem 4, the description column, is shown; this
            // relies on every row having been built with four subitems after the name.
            if (lv.SelectedIndices.Count==1)
                statusBar.Text = lv.Items[lv.SelectedIndices[0]].SubItems[4].Text;
            else
                statusBar.Text = lv.SelectedIndices.Count + " Elemente gewählt";
        }

        /// <summary>
        /// Closes the form through the list view's containing form, which is this form.
        /// </summary>
        private void menuFileQuit_Click(object sender, System.EventArgs e)
        {
            this.lv.FindForm().Close();
        }

        /// <summary>
        /// Toggles hiding of dimension variables and redraws with the new filter.
        /// </summary>
        private void menuViewNodims_Click(object sender, System.EventArgs e)
        {
            // The assignment inside the parentheses runs first. Starting with m_showDimVars true:
            // Checked becomes true and m_showDimVars becomes false, hiding dimension variables;
            // the next click sets Checked to false and m_showDimVars back to true.
            m_showDimVars = !(m_menuViewNodims.Checked = m_showDimVars);
            displayData();
        }

        /// <summary>
        /// Toggles the difference-only filter and redraws with it.
        /// </summary>
        private void menuViewDiffonly_Click(object sender, System.EventArgs e)
        {
            // Starting with m_showOnlyDiffs false: Checked is set to true and that same value is
            // assigned back, so the flag and the check mark always match.
            m_showOnlyDiffs = (m_menuViewDiffonly.Checked = !m_showOnlyDiffs);
            displayData();
        }

        /// <summary>
        /// Writes the schema built at construction to a user-chosen XSD file; cancelling the dialog
        /// only repaints.
        /// </summary>
        private void menuFileSaveXSD_Click(object sender, System.EventArgs e)
        {
            // Switches the shared save dialog to the XSD filter before showing it.
            saveFileDialog1.Filter = "XSD-Dateien (*.xsd)|*.xsd";
            saveFileDialog1.InitialDirectory = ".";
            saveFileDialog1.FilterIndex = 0;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Refresh();
                XmlDocument doc = new XmlDocument();
                // Rewinds the shared schema stream, because any earlier read leaves its position
                // further on and loading would then begin mid-stream.
                m_xsdValidationStream.Position = 0;
                // The stream is parsed into an XmlDocument and saved from there, so the file is
                // re-serialized by XmlDocument instead of copied byte for byte.
                doc.Load(m_xsdValidationStream);
                // The try covers only the write; errors while writing the file are reported
                // instead of propagating.
                try
                {
                    doc.Save(saveFileDialog1.FileName);
                }
                catch(Exception ex)
                {
                    // Shows a failure message followed by the full exception text.
                    MessageBox.Show("Speichern fehlgeschlagen!\n" + ex);
                }
            }
            else
                this.Refresh();
        }
    }
}
