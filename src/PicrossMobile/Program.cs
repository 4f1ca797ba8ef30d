/*
 * Starts the application with Form1 and supplies the executable's folder, which Levels and
 * ProxySetting use to find their files.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace PicrossMobile
{
    static class Program
    {

        //Retorno o caminho dos arquivos da apliacao
        public static string GetPath()
        {
            string exePath = Assembly.GetExecutingAssembly().GetName().CodeBase;
            // LocalPath turns the CodeBase URI into a file path before the directory part is
            // taken.
            exePath = Path.GetDirectoryName(new Uri(exePath).LocalPath);
            return exePath;
        }

        [MTAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }

}
