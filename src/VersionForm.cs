/*
 * Shows the program name and the file version read from the running assembly's file.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// プログラム名とファイルバージョンを表示する。
    /// </summary>
    public partial class VersionForm : Form
    {
        public VersionForm()
        {
            InitializeComponent();
            // FileVersion comes from the executable's version resource, not from the assembly
            // version.
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            _labelVersion.Text = "ガラステ2\r\n\r\nバージョン " + versionInfo.FileVersion;
        }
    }
}
