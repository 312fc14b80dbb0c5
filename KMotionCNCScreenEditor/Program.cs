using System;
using System.IO;
using System.Windows.Forms;

namespace KMotionCNCScreenEditor
{
    static class Program
    {
        /// <summary>
        /// Opens the editor on the screen script named on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            KMotionCNCScreenEditor Editor = new KMotionCNCScreenEditor();
            Editor.ReadScreenScript(Path.GetFullPath(args[0]), true);
            Application.Run(Editor);
        }
    }
}
