/*
 * Saves a list of system variable records as XML, builds an XSD schema from the same list and
 * validates a file against that schema. saveAsXml writes one element per record under a
 * SetOfVariables root, and createXsdString declares the same element names in the same order, each
 * typed by typeStr(). As a result, a file saved from a list validates against the schema built
 * from that list. Validate and ValidationCallback share the static ValidationResult string, which
 * Validate clears at the start of each run.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;

namespace CSysVars
{
  internal class XmlUtils
  {
    //============================================================================
    // XML speichern
    //============================================================================
    internal static void saveAsXml(string fileName, ArrayList values) {
      XmlTextWriter textWriter;
      try
      {
        // Only the file creation is inside the try. On failure the user sees the exception text
        // and nothing is written.
        textWriter = new XmlTextWriter(fileName, Encoding.UTF8);
      }
      catch(Exception e)
      {
        MessageBox.Show("Speichern fehlgeschlagen!\n" + e);
        return;
      }
      textWriter.Formatting = Formatting.Indented;
      textWriter.Indentation = 2;
      // The root carries the Created-by and Version attributes that the generated schema declares
      // as required.
      textWriter.WriteStartDocument(true);
      textWriter.WriteStartElement("SetOfVariables");
      textWriter.WriteAttributeString("Created-by", "CSysVars");
      textWriter.WriteAttributeString("Version", "0.1");

      //Systemvariablen in XML-Datei speichern
      for (int i = 0; i < values.Count; ++i) {
        SysVarData var = (SysVarData)values[i];
        textWriter.WriteStartElement(var.Label);
        textWriter.WriteAttributeString("datatype", var.typeStr());
        
        // Strings go through WriteString, which escapes markup characters, and are written without
        // the quotes StrValueL adds. Every other type is written raw, which relies on its text
        // form (such as 1.5, True or (1 2 3)) containing no markup.
        if (var.typeStr() == "Zeichenkette")
          textWriter.WriteString(((SysVarDataString)var).UnquotedStrValueL());
        else
          textWriter.WriteRaw(var.StrValueL());
        
        textWriter.WriteEndElement();
      }

      textWriter.WriteEndElement();
      textWriter.WriteEndDocument();
      textWriter.Flush();
      textWriter.Close();
    }
    
    //============================================================================
    // XML laden
    //============================================================================
    internal static XmlDocument loadXml(string fileName) {
      XmlDocument doc = new XmlDocument();
      // With no resolver set, loading fetches no external resources referenced by the file.
      doc.XmlResolver = null;
      try
      {
        doc.Load(fileName);

      }
      catch(Exception e)
      {
        // A failed load only shows the error; the caller still receives the document object.
        MessageBox.Show("Laden fehlgeschlagen!\n" + e);
      }
      
      return doc;
    }

    //============================================================================
    // XML validieren
    //============================================================================
     private static bool ShowWarnings = false;
     /// <summary>
     /// Collects the messages of one Validate run. It is static so that ValidationCallback, which
     /// the reader invokes, can append to it.
     /// </summary>
     private static String ValidationResult;
     internal static String Validate(string fileName, MemoryStream xsdValidationStream) {
       // Open the file to read from.
       XmlTextReader r = new XmlTextReader(fileName);
       // A file containing a DTD makes the reader throw, and the catch below turns that into an
       // Error line.
       r.DtdProcessing = DtdProcessing.Prohibit;
       // Create the validating reader.
       XmlValidatingReader vr = null;
       ValidationResult = String.Empty;
              
       // Create the XML Schema cache.
       XmlSchemaCollection cache = new XmlSchemaCollection();
       // Add the schema to the cache.
       // First parameter is the targetNamespace value of the XML Schema.
       // If the schema has no targetNamespace value declared, then
       // the value is null.
       // Second parameter - an XmlSchema.

       // Add the event handler for validation errors, warnings, 
       // and schema informational messages. Not need for errors.
       ValidationEventHandler eventHandle = new ValidationEventHandler(ValidationCallback);
       
       try {
         // The stream is rewound before the schema is parsed from it, in case it was read before.
         xsdValidationStream.Position = 0;
         cache.Add(null, new XmlTextReader(xsdValidationStream));

         vr = new XmlValidatingReader(r);
         vr.Schemas.Add(cache);

         // Set the validation settings.
         vr.ValidationType = ValidationType.Schema;
         // With the handler attached, schema violations are reported to ValidationCallback instead
         // of being thrown, so reading continues to the end and collects all of them. Only other
         // failures, such as malformed XML or an unreadable schema, reach the catch.
         vr.ValidationEventHandler += eventHandle;
         
         // Read and validate the XML data.
         while (vr.Read()) {
         }
       }
       catch(Exception e) {
         // An exception ends validation at that point, and its message is appended after any
         // errors already collected.
         ValidationResult = ValidationResult + "Error: " + e.Message + "\n";
         if (vr != null)
           vr.Close();
       }         

      r.Close();
      return ValidationResult;
    }
    
    public static void ValidationCallback(Object sender, ValidationEventArgs args) {
      // Show custom messages based on error;
      if (args.Severity == XmlSeverityType.Error) {
        // Errors are always recorded; warnings are recorded only when ShowWarnings is set, and it
        // is initialized to false.
        ValidationResult = ValidationResult + "Error: " + args.Message + "\n";
      } else if (ShowWarnings) {
        ValidationResult = ValidationResult + "Warning: " + args.Message + "\n";
      }      
    }

    //============================================================================
    // XSD-Schema erzeugen
    //============================================================================
    internal static MemoryStream createXsdValidationStream(ArrayList values) {
      MemoryStream stream = new MemoryStream();
      createXsdString(stream, values);
      // createXsdString only flushes its writer and leaves it open, so the stream is still usable
      // here and is rewound for reading.
      stream.Seek(0, SeekOrigin.Begin);
      return stream;
    }
    
    private static void writeXsdAttribute(XmlTextWriter textWriter, string name, string fixedValue) {
      textWriter.WriteStartElement("xs:attribute");
      textWriter.WriteAttributeString("name", name);
      textWriter.WriteAttributeString("type", "xs:string");
      textWriter.WriteAttributeString("use", "required");
      // A fixed value pins the attribute, so a datatype attribute that differs from the record's
      // typeStr() fails validation. Created-by and Version pass null and accept any string.
      if (fixedValue != null)
        textWriter.WriteAttributeString("fixed", fixedValue);
      textWriter.WriteEndElement();
    }

    internal static void createXsdString(Stream stream, ArrayList values) {
      XmlTextWriter textWriter = new XmlTextWriter(stream, Encoding.UTF8);

      // Opening tags.  
      textWriter.Formatting = Formatting.Indented;
      textWriter.Indentation = 2;
      textWriter.WriteStartDocument(true);
      textWriter.WriteStartElement("xs:schema");
      textWriter.WriteAttributeString("xmlns:xs", "http://www.w3.org/2001/XMLSchema");
      textWriter.WriteAttributeString("elementFormDefault", "qualified");

      textWriter.WriteStartElement("xs:element");
      textWriter.WriteAttributeString("name", "SetOfVariables");
      textWriter.WriteAttributeString("type", "Set");
      textWriter.WriteEndElement();

      textWriter.WriteStartElement("xs:complexType");
      textWriter.WriteAttributeString("name", "Set");
      textWriter.WriteStartElement("xs:sequence");

      // Each element appears in an xs:sequence with minOccurs and maxOccurs of 1, so each variable
      // must occur exactly once and in list order. For example, with records A and B, a file with
      // B before A, or one lacking A, is rejected.
      for (int i = 0; i < values.Count; ++i) {
        SysVarData var = (SysVarData)values[i];
        textWriter.WriteStartElement("xs:element");
        textWriter.WriteAttributeString("name", var.Label);
        textWriter.WriteAttributeString("minOccurs", "1");
        textWriter.WriteAttributeString("maxOccurs", "1");
        // Wert vom Typ typeStr() mit Attribut datatype
        textWriter.WriteStartElement("xs:complexType");
        textWriter.WriteStartElement("xs:simpleContent");
        textWriter.WriteStartElement("xs:extension");
        // The element text must match the simple type named by typeStr(), so every typeStr() value
        // needs a matching xs:simpleType declared below.
        textWriter.WriteAttributeString("base", var.typeStr());
        writeXsdAttribute(textWriter, "datatype", var.typeStr());
        textWriter.WriteEndElement();
        textWriter.WriteEndElement();
        textWriter.WriteEndElement();
        textWriter.WriteEndElement();
      }

      textWriter.WriteEndElement();
      writeXsdAttribute(textWriter, "Created-by", null);
      writeXsdAttribute(textWriter, "Version", null);
      textWriter.WriteEndElement();

      // Simple-Types

      textWriter.WriteStartElement("xs:simpleType");
      // Ganzzahl accepts xs:integer text, and Fließkommazahl below accepts xs:double. The
      // invariant-culture output of the double records, such as 0.5, matches xs:double.
      textWriter.WriteAttributeString("name", "Ganzzahl");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:integer");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();

      textWriter.WriteStartElement("xs:simpleType");
      textWriter.WriteAttributeString("name", "Fließkommazahl");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:double");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();

      textWriter.WriteStartElement("xs:simpleType");
      textWriter.WriteAttributeString("name", "Zeichenkette");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:string");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();

      textWriter.WriteStartElement("xs:simpleType");
      textWriter.WriteAttributeString("name", "Boolean");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:string");
      textWriter.WriteStartElement("xs:pattern");
      // The pattern matches the text bool.ToString() produces, True or False, and rejects
      // lowercase true.
      textWriter.WriteAttributeString("value", "True|False");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();

      textWriter.WriteStartElement("xs:simpleType");
      // Point and vector types are plain strings, so the schema does not check coordinate text
      // such as (1 2 3).
      textWriter.WriteAttributeString("name", "Punkt3d");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:string");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();
      
      textWriter.WriteStartElement("xs:simpleType");
      textWriter.WriteAttributeString("name", "Punkt2d");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:string");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();
      
      textWriter.WriteStartElement("xs:simpleType");
      textWriter.WriteAttributeString("name", "Vektor3d");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:string");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();
      
      textWriter.WriteStartElement("xs:simpleType");
      textWriter.WriteAttributeString("name", "Vektor2d");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:string");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();
      
      textWriter.WriteStartElement("xs:simpleType");
      textWriter.WriteAttributeString("name", "ObjectId");
      textWriter.WriteStartElement("xs:restriction");
      textWriter.WriteAttributeString("base", "xs:string");
      textWriter.WriteEndElement();
      textWriter.WriteEndElement();

      textWriter.WriteEndElement();
      // The writer is flushed but not closed, because closing it would also close the caller's
      // stream.
      textWriter.Flush();
    }
  }
}
