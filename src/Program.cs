/*
 * Runs frmCal as the main window and holds two data folder paths, both set to the executable's
 * startup directory.
 */
using System.Windows.Forms;


/*
コードに関する注意事項
　・暗黙的な型「var」を全く使用していないのは容量削減のため。
*/


namespace cal{
    internal static class Program{
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features such as the
        /// clipboard and common dialogs.
        /// </summary>
        [System.STAThread]
        static void Main(){
            Application.EnableVisualStyles();
            Application.Run(new frmCal());
        }
    }

    internal static class Global{
        public static string DataPath_Options = Application.StartupPath;
        public static string DataPath_Data    = Application.StartupPath;
    }
}
