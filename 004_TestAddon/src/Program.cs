/*
 * Scans the program's own folder for DLLs, loads each one and reports whether it holds a type
 * named xShredderAddon.xAddon, showing matches in yellow. Main keeps only the last matching DLL.
 * After the listing, Enter loads that DLL again, creates the type and calls its InitAddon method.
 * Any other key ends the program. An error while checking counts as False, and an error while
 * running is printed in red.
 */
using System;
using System.IO;
using System.Reflection;
namespace TestAddon
{
    class Program
    {
        private static bool GetDllInfos(string dll)
        {
            string path = Path.GetDirectoryName(dll);
            #region check for delete file
            // The directory name has no trailing backslash, so one is added before the marker
            // name; a Delete.ini beside the DLL makes it report False without loading it.
            if (!path.EndsWith("\\"))
                path += "\\";
            if (File.Exists(path + "Delete.ini"))
                return false;
            #endregion

            try
            {
                Assembly MyDLL = Assembly.LoadFrom(dll);
                Type MyType = MyDLL.GetType("xShredderAddon.xAddon");
                // GetType returns null when the type is absent, so reading Name throws and the
                // catch returns false; a plain library DLL therefore reports False.
                if (MyType.Name.ToLower() == "xaddon")
                {
                    MyDLL = null;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        private static void ExecDll(string DllName)
        {
            #region exec interface
            try
            {
                Assembly MyDLL = Assembly.LoadFrom(DllName);

                Type MyType = MyDLL.GetType("xShredderAddon.xAddon");
                // This needs a public parameterless constructor; InitAddon is looked up by name
                // and called with no arguments, and any failure lands in the catch below.
                object MyObj = Activator.CreateInstance(MyType);
                MethodInfo MyMethod = MyType.GetMethod("InitAddon");
                MyMethod.Invoke(MyObj, null);
                
            }
            catch (Exception e)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(e);
            }
            #endregion
        }

        static void Main(string[] args)
        {
            Console.ForegroundColor = ConsoleColor.White;
            Console.WriteLine("xShredder: testing a addon form version 4.x.x.x >> ");
            // This shows the run folder's name plus a wildcard; for a folder named Addons it
            // prints Addons\*.dll.
            Console.WriteLine(Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)) + "\\*.dll");
            Console.WriteLine("");

            #region loop in directory
            string[] Dlls = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll");
            bool exec = false;
            bool found = false;
            string result="";
            string ExecDllName="";
            foreach (string dll in Dlls)
            {
                exec = GetDllInfos(dll);
                if (exec)
                {
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    // Each match overwrites this, so with several addons only the last one listed
                    // runs.
                    ExecDllName = dll;
                    result = "   True\t";
                    found = true;
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.White;
                    result = "   False\t";
                }
                Console.WriteLine("Check DLL:" + result + Path.GetFileName(dll));
            } 
            #endregion

            Console.WriteLine("");
            Console.ForegroundColor = ConsoleColor.White;

            #region exec or exit
            if(found)
                Console.Write("Press -Enter to execute the addon, -ESC to Exit >> " );
            else
                Console.Write("Press -Enter  to Exit >> ");
            // Escape returns at once; Enter with no match, or any other key, also ends Main.
            ConsoleKeyInfo kinfo = Console.ReadKey();
            if (kinfo.Key == ConsoleKey.Escape)
                return;
            else if (kinfo.Key == ConsoleKey.Enter)
             {
                 if(found)
                 {
                     Console.WriteLine("\nExecuting:\t\t" + Path.GetFileName(ExecDllName));
                     ExecDll(ExecDllName);
                     // Waits for a key so the addon's output or the red error stays visible.
                     Console.ReadKey();  
                 }
                
             }
            #endregion

        }
    }
}
