/*
 * Polls every 500 ms and closes with OK once the file exists or the deadline passes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// SDカードのデータベースファイルができるのを待つ。ファイルができるか、maxWaitTime秒たつとOKで閉じる。
    /// </summary>
    public partial class WaitFileForm : Form
    {
        String _dbPath;
        DateTime _endTime;

        public WaitFileForm(String dbPath, int maxWaitTime)
        {
            InitializeComponent();
            _dbPath = dbPath;
            // The deadline counts from construction, not from when the form is shown.
            _endTime = DateTime.Now.AddSeconds(maxWaitTime);
            _labelMessage.Text = dbPath + "\r\nを待っています。（最大" + maxWaitTime + "秒）";
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // Both outcomes give OK, so the result doesn't say whether the file appeared.
            if (File.Exists(_dbPath) || _endTime <= DateTime.Now)
            {
                _timer.Stop();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
