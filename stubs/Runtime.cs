// Stand-in for AutoCAD's Autodesk.AutoCAD.Runtime, Colors and EditorInput: the command attribute that
// the host looks for; Colors and EditorInput hold one empty class each, so that CAD.cs's imports resolve.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public enum CommandFlags
    {
        Modal = 0
    }

    /// <summary>
    /// Macht eine statische Methode zum AutoCAD-Befehl globalName
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        private string m_globalName;

        public CommandMethodAttribute(string globalName, CommandFlags flags)
        {
            m_globalName = globalName;
        }

        public string GlobalName
        {
            get { return m_globalName; }
        }
    }
}

namespace Autodesk.AutoCAD.Colors
{
    public class Color { }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor { }
}
