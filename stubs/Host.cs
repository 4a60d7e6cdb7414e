// Stand-in for AutoCAD itself (acad.exe): opens a drawing as the active document, loads a .NET plug-in
// (as NETLOAD does) and runs the command typed, found by its CommandMethod attribute.
// Usage: mono acad.exe DRAWING.dxf PLUGIN.dll COMMAND
using System;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD
{
    public class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: mono acad.exe DRAWING.dxf PLUGIN.dll COMMAND");
                return 2;
            }
            Application.DocumentManager.Open(args[0]);
            foreach (Type type in Assembly.LoadFrom(args[1]).GetTypes())
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    CommandMethodAttribute command = (CommandMethodAttribute)Attribute.GetCustomAttribute(method, typeof(CommandMethodAttribute));
                    if (command != null && string.Equals(command.GlobalName, args[2], StringComparison.OrdinalIgnoreCase))
                    {
                        method.Invoke(null, null);
                        return 0;
                    }
                }
            }
            Console.Error.WriteLine("Unbekannter Befehl: " + args[2]);
            return 1;
        }
    }
}
