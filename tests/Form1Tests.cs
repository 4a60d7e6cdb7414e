// NUnit tests of CSysVars: the command and its window, through Form1 as the command creates it,
// on a drawing derived from stubs/Drawing1.dxf; menus are clicked and their dialogs answered as a user would.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using NUnit.Framework;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Application;
using Thread = System.Threading.Thread;

namespace CSysVars.Tests
{
    /// <summary>
    /// Drives the CSysVars window end to end: each test writes a changed copy of the template
    /// drawing into its own temporary folder, opens it in the stub host, and builds and shows a
    /// Form1 on it. Private controls and fields of Form1 are read by reflection, so the tests
    /// depend on their names. Menu commands that open modal dialogs are answered by a Windows Forms
    /// timer whose ticks run inside the dialog's message loop. Saved and loaded comparison files
    /// are checked both through the list rows and through the XML and schema files written.
    /// </summary>
    [TestFixture]
    public class Form1Tests
    {
        /// <summary>
        /// Fresh for each test, and removed with everything in it by Cleanup.
        /// </summary>
        private string m_dir;
        /// <summary>
        /// The window under test: replaced by Open, disposed by Cleanup and read by every
        /// reflection helper below.
        /// </summary>
        private Form1 m_form;

        [SetUp]
        public void CreateDir()
        {
            // The GUID in N format keeps the folders of separate tests apart.
            m_dir = Path.Combine(Path.GetTempPath(), "CSysVars.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
        }

        [TearDown]
        public void Cleanup()
        {
            // A test may fail before any window is made, so m_form can still be null here.
            if (m_form != null)
                m_form.Dispose();
            m_form = null;
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// stubs/Drawing1.dxf mit geänderten Werten: Paare aus Variablenname und Wert (bei Punkten X)
        /// </summary>
        private string Drawing(params string[] changes)
        {
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Drawing1.dxf"));
            // In DXF a header variable's line "$NAME" is followed by a group-code line and then
            // the value, hence the offset of two; for a point that value is X. Example: ("LUPREC",
            // "2") finds "$LUPREC" and overwrites the line two below it with 2.
            for (int i = 0; i < changes.Length; i += 2)
                lines[Array.IndexOf(lines, "$" + changes[i]) + 2] = changes[i + 1];
            // Numbered by the files already in the folder: a test's first drawing is Drawing0.dxf,
            // and after that drawing and saved.xml the next is Drawing2.dxf.
            string fileName = Path.Combine(m_dir, "Drawing" + Directory.GetFiles(m_dir).Length + ".dxf");
            File.WriteAllLines(fileName, lines);
            return fileName;
        }

        /// <summary>
        /// Öffnet die Zeichnung und zeigt das Fenster, das der Befehl CSysVars erzeugt
        /// </summary>
        private void Open(params string[] changes)
        {
            // Only one Form1 stays open, so Click can tell the main window from a dialog.
            if (m_form != null)
                m_form.Dispose();
            // The drawing becomes the active document before Form1 is constructed, so the window
            // is built on it.
            AcadApplication.DocumentManager.Open(Drawing(changes));
            m_form = new Form1();
            m_form.Show();
        }

        private object Field(string name)
        {
            // A name that is not found makes GetField return null, and the GetValue call then
            // throws.
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_form);
        }

        private MenuItem Menu(string name)
        {
            return (MenuItem)Field(name);
        }

        private ListView List
        {
            get { return (ListView)Field("lv"); }
        }

        private ListViewItem Row(string label)
        {
            // Matches the first column only; null when the variable is not listed, e.g. a DIM row
            // behind the filter.
            foreach (ListViewItem item in List.Items)
                if (item.Text == label)
                    return item;
            return null;
        }

        private ArrayList RedRows()
        {
            ArrayList labels = new ArrayList();
            // Labels come in list order, so the expected arrays also fix the order of the rows.
            foreach (ListViewItem item in List.Items)
                if (item.ForeColor == Color.Red)
                    labels.Add(item.Text);
            return labels;
        }

        /// <summary>
        /// Klickt den Menüpunkt und beantwortet die Dialoge, die sich öffnen, wie ein Benutzer:
        /// im Dateidialog den Dateinamen eintragen und den Knopf drücken, Meldungen mit OK schließen.
        /// </summary>
        /// <returns>der Text der Meldungen</returns>
        private string Click(string menuItem, string fileName, string button)
        {
            string messages = "";
            Timer timer = new Timer();
            // PerformClick below blocks in a modal dialog; a Windows Forms timer ticks on the UI
            // thread, so its ticks run inside that dialog's message loop.
            timer.Interval = 100;
            timer.Tick += delegate
            {
                FormCollection forms = Application.OpenForms;
                // The newest open form is the dialog on top; while it is still the main window no
                // dialog has opened yet, and the tick waits for the next one.
                Form dialog = forms[forms.Count - 1];
                if (dialog == m_form)
                    return;
                // A dialog with a private msgbox_text field is taken as a message box, and its
                // text is collected.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                    messages += text.GetValue(dialog);
                // The editable drop-down combo box of a file dialog is its file name box; it gets
                // the name before any button is pressed.
                foreach (Control control in dialog.Controls)
                    if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        control.Text = fileName;
                // A message box is closed with its first button, any other dialog with the button
                // whose text equals the argument. The timer keeps running, so a message shown
                // after the file dialog, such as a failed save, is answered on a later tick.
                foreach (Control control in dialog.Controls)
                    if (control is Button && (text != null || control.Text == button))
                    {
                        ((Button)control).PerformClick();
                        break;
                    }
            };
            timer.Start();
            try
            {
                // The finally disposes the timer even when the click throws, so no tick reaches
                // another test.
                Menu(menuItem).PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        private string Save(string name)
        {
            string fileName = Path.Combine(m_dir, name);
            // Save is the label of the file dialog's confirm button.
            Click("m_menuFileSave", fileName, "Save");
            return fileName;
        }

        /// <summary>
        /// Speichert die Variablen einer Zeichnung und öffnet die Datei auf einer Zeichnung mit drei anderen Werten;
        /// gleich sind in beiden ein Maßtext-Suffix mit &lt;&gt; und ein Punkt mit mehr als 15 Stellen
        /// </summary>
        /// <returns>der Text der Meldungen</returns>
        private string LoadComparison()
        {
            Open("DIMPOST", "<> mm", "EXTMAX", "1234.56789012345678");
            string saved = Save("saved.xml");
            // Differs from the first drawing only in ANGBASE, LUPREC and the X of INSBASE, the
            // three rows the comparison tests expect in red.
            Open("DIMPOST", "<> mm", "EXTMAX", "1234.56789012345678", "ANGBASE", "0.5", "LUPREC", "2", "INSBASE", "10.0");
            // An empty result means no message box opened during the load.
            return Click("m_menuFileLoad", saved, "Open");
        }

        [Test]
        public void CommandListsTheDrawingsVariables()
        {
            Open("ANGBASE", "0.5", "ORTHOMODE", "1", "LUPREC", "2", "CLAYER", "Mauer", "INSBASE", "10.0", "TEXTSTYLE", "Norm");
            // The title ends with the path of the active drawing, the first file written in this
            // test's folder.
            Assert.AreEqual("CSysVars - " + Path.Combine(m_dir, "Drawing0.dxf"), m_form.Text);
            // Columns: name, value, compare value (empty while no file is loaded), data type and
            // description.
            Assert.AreEqual(new string[] { "ANGBASE", "0.5", "", "Fließkommazahl", "Setzt den Basiswinkel bezogen auf das aktuelle BKS auf 0" },
                new string[] { Row("ANGBASE").SubItems[0].Text, Row("ANGBASE").SubItems[1].Text, Row("ANGBASE").SubItems[2].Text, Row("ANGBASE").SubItems[3].Text, Row("ANGBASE").SubItems[4].Text });
            // ORTHOMODE set to 1 shows as a boolean; strings show in quotes and a point as its
            // three coordinates in parentheses, with INSBASE's Y and Z kept at the template's
            // zeros.
            Assert.AreEqual("True", Row("ORTHOMODE").SubItems[1].Text);
            Assert.AreEqual("2", Row("LUPREC").SubItems[1].Text);
            Assert.AreEqual("\"Mauer\"", Row("CLAYER").SubItems[1].Text);
            Assert.AreEqual("(10 0 0)", Row("INSBASE").SubItems[1].Text);
            Assert.AreEqual("\"Norm\"", Row("TEXTSTYLE").SubItems[1].Text);
        }

        [Test]
        public void KeineBemassungsvariablenHidesAndShowsTheDimRows()
        {
            Open();
            int all = List.Items.Count;
            Menu("m_menuViewNodims").PerformClick();
            Assert.IsTrue(Menu("m_menuViewNodims").Checked);
            foreach (ListViewItem item in List.Items)
                StringAssert.DoesNotStartWith("DIM", item.Text);
            // DISPSILH starts with DI but not DIM, so it must stay; this catches a filter on too
            // short a prefix.
            Assert.IsNotNull(Row("DISPSILH"));
            Menu("m_menuViewNodims").PerformClick();
            Assert.IsFalse(Menu("m_menuViewNodims").Checked);
            Assert.AreEqual(all, List.Items.Count);
        }

        [Test]
        public void SelectingRowsShowsTheDescriptionOrTheirNumber()
        {
            Open();
            // Setting Selected adds to the selection without clearing it, so after the next line
            // two rows are selected and the status bar shows a count instead of a description.
            List.Items[1].Selected = true;
            Assert.AreEqual("Stellt die Richtung positiver Winkel ein (0 = GUZ, 1 = UZ)", ((StatusBar)Field("statusBar")).Text);
            List.Items[2].Selected = true;
            Assert.AreEqual("2 Elemente gewählt", ((StatusBar)Field("statusBar")).Text);
        }

        [Test]
        public void SpeichernWritesTheVariables()
        {
            Open("ANGBASE", "0.5", "ORTHOMODE", "1", "LUPREC", "2", "CLAYER", "Mauer", "INSBASE", "10.0");
            XmlDocument saved = new XmlDocument();
            saved.Load(Save("saved.xml"));
            Assert.AreEqual("SetOfVariables", saved.DocumentElement.Name);
            // One child element for each variable the window holds, not only the changed ones.
            Assert.AreEqual(((ArrayList)Field("m_sysVars")).Count, saved.DocumentElement.ChildNodes.Count);
            string[] expected = { "ANGBASE", "Fließkommazahl", "0.5", "ORTHOMODE", "Boolean", "True", "LUPREC", "Ganzzahl", "2",
                "CLAYER", "Zeichenkette", "Mauer", "INSBASE", "Punkt3d", "(10 0 0)" };
            for (int i = 0; i < expected.Length; i += 3)
            {
                // Each variable is an element named after it with its data type in the datatype
                // attribute; a string is written without the quotes the list shows.
                XmlElement variable = saved.DocumentElement[expected[i]];
                Assert.AreEqual(expected[i + 1], variable.GetAttribute("datatype"));
                Assert.AreEqual(expected[i + 2], variable.InnerText);
            }
            // ein Ordner, in den nicht geschrieben werden kann: eine Meldung statt des Abbruchs
            StringAssert.StartsWith("Speichern fehlgeschlagen!", Click("m_menuFileSave", "/proc/saved.xml", "Save"));
        }

        [Test]
        public void XsdSpeichernWritesTheSchemaOfTheVariables()
        {
            Open();
            string xsd = Path.Combine(m_dir, "schema.xsd");
            Click("m_menuFileSaveXSD", xsd, "Save");
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add(null, xsd);
            schemas.Compile();
            XmlSchemaElement root = (XmlSchemaElement)schemas.GlobalElements[new XmlQualifiedName("SetOfVariables")];
            // The root's type is a complex type whose particle is a sequence with one element per
            // variable, ANGBASE first.
            XmlSchemaSequence sequence = (XmlSchemaSequence)((XmlSchemaComplexType)root.ElementSchemaType).Particle;
            Assert.AreEqual(((ArrayList)Field("m_sysVars")).Count, sequence.Items.Count);
            Assert.AreEqual("ANGBASE", ((XmlSchemaElement)sequence.Items[0]).Name);
            Assert.AreEqual("Fließkommazahl", ((XmlSchemaElement)sequence.Items[0]).ElementSchemaType.BaseXmlSchemaType.Name);

            // With schema validation and no event handler the first validation error throws while
            // reading, so the empty loop passes only if the file saved from the same drawing
            // matches the schema.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = schemas;
            using (XmlReader reader = XmlReader.Create(Save("saved.xml"), settings))
                while (reader.Read()) { }
            StringAssert.StartsWith("Speichern fehlgeschlagen!", Click("m_menuFileSaveXSD", "/proc/schema.xsd", "Save"));
        }

        [Test]
        public void AbbrechenInADialogLeavesTheWindowAsItWas()
        {
            Open();
            Click("m_menuFileSave", Path.Combine(m_dir, "saved.xml"), "Cancel");
            Click("m_menuFileSaveXSD", Path.Combine(m_dir, "schema.xsd"), "Cancel");
            Click("m_menuFileLoad", Path.Combine(m_dir, "Drawing0.dxf"), "Cancel");
            // Only the drawing from Open is in the folder: no cancelled dialog wrote a file.
            Assert.AreEqual(1, Directory.GetFiles(m_dir).Length);
            Assert.IsFalse((bool)Field("m_compareLoaded"));
            Assert.AreEqual(((ArrayList)Field("m_sysVars")).Count, List.Items.Count);
        }

        [Test]
        public void OeffnenComparesWithAFileSavedFromAnotherDrawing()
        {
            // deutsche Zahlenformate: Komma als Dezimaltrennzeichen
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Active around both the save and the load in LoadComparison; the empty message text
            // shows that the file written under this culture is read back without error.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.AreEqual("", LoadComparison());
            }
            finally
            {
                // Restored even when the assert fails, so no other test runs under this culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.AreEqual("0.5", Row("ANGBASE").SubItems[1].Text);
            // The compare column holds the first drawing's values from the file: ANGBASE 0,
            // INSBASE at the origin, ANGDIR False, and DIMPOST's text with <> unchanged by the
            // XML.
            Assert.AreEqual("0", Row("ANGBASE").SubItems[2].Text);
            Assert.AreEqual("\"<> mm\"", Row("DIMPOST").SubItems[2].Text);
            Assert.AreEqual("(0 0 0)", Row("INSBASE").SubItems[2].Text);
            Assert.AreEqual("False", Row("ANGDIR").SubItems[2].Text);
            // Exactly the three variables changed in the second drawing are red; DIMPOST and the
            // long EXTMAX value compare equal.
            Assert.AreEqual(new string[] { "ANGBASE", "INSBASE", "LUPREC" }, RedRows().ToArray());
        }

        [Test]
        public void OeffnenRefusesAFileThatDoesNotMatchTheSchema()
        {
            Open();
            string saved = Save("saved.xml");
            string text = File.ReadAllText(saved);
            // LUPREC has the template's value 4; without its element the load must fail with a
            // message naming LUPREC.
            File.WriteAllText(saved, text.Replace("<LUPREC datatype=\"Ganzzahl\">4</LUPREC>", ""));
            StringAssert.Contains("LUPREC", Click("m_menuFileLoad", saved, "Open"));
            // die zweite Prüfung im selben Fenster wie die erste
            File.WriteAllText(saved, text.Replace(">4</LUPREC>", ">vier</LUPREC>"));
            StringAssert.Contains("LUPREC", Click("m_menuFileLoad", saved, "Open"));
            // Text that is not XML at all gives a message starting with "Error: " instead of a
            // schema message.
            File.WriteAllText(saved, "kein XML");
            StringAssert.StartsWith("Error: ", Click("m_menuFileLoad", saved, "Open"));
            // None of the three failed loads leaves a comparison behind: the flag stays false and
            // the compare column empty.
            Assert.IsFalse((bool)Field("m_compareLoaded"));
            Assert.AreEqual("", Row("LUPREC").SubItems[2].Text);
        }

        [Test]
        public void NurUnterschiedeListsOnlyTheRowsThatDiffer()
        {
            LoadComparison();
            int all = List.Items.Count;
            Menu("m_menuViewDiffonly").PerformClick();
            Assert.IsTrue(Menu("m_menuViewDiffonly").Checked);
            // Only ANGBASE, INSBASE and LUPREC remain, and they stay red.
            Assert.AreEqual(3, List.Items.Count);
            Assert.AreEqual(new string[] { "ANGBASE", "INSBASE", "LUPREC" }, RedRows().ToArray());
            Menu("m_menuViewDiffonly").PerformClick();
            Assert.IsFalse(Menu("m_menuViewDiffonly").Checked);
            Assert.AreEqual(all, List.Items.Count);
        }

        /// <summary>
        /// The timeout fails the test instead of letting it hang if the window is never closed.
        /// </summary>
        [Test, Timeout(60000)]
        public void BeendenClosesTheWindowAndEndsTheCommand()
        {
            // Only the drawing is opened; the window is made by the command itself.
            AcadApplication.DocumentManager.Open(Drawing());
            Timer timer = new Timer();
            timer.Tick += delegate
            {
                // Stopped on its first tick, so the quit menu is clicked only once.
                timer.Stop();
                // Set before Menu, which reads its fields from m_form; it also lets Cleanup
                // dispose the window.
                m_form = (Form1)Application.OpenForms[0];
                Menu("m_menuFileQuit").PerformClick();
            };
            timer.Start();
            // Runs the command as the host does; the asserts after it check that quitting both hid
            // and disposed the window.
            App.CSysVars();
            Assert.IsFalse(m_form.Visible);
            Assert.IsTrue(m_form.IsDisposed);
        }
    }
}
