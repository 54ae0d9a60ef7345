/*
 * Edits a settings object in a modal dialog: the constructor copies each of its fields into a
 * control, and the OK button's click handler copies every control back. Cancel runs no handler, so
 * the object keeps its values.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 渡された設定を表示し、OKのときだけ書き戻す。
    /// </summary>
    public partial class SettingsForm : Form
    {
        Settings _settings;

        public SettingsForm(Settings settings)
        {
            InitializeComponent();
            _settings = settings;
            _checkBoxSameThumbnailFilename.Checked = settings._sameThumbnailFilename;
            _radioButtonNoProxy.Checked = settings._noProxy;
            _radioButtonIEProxy.Checked = settings._IEProxy;
            _radioButtonSettingsProxy.Checked = settings._settingsProxy;
            _textBoxProxyAddress.Text = settings._settingsProxyAddress;
            _textBoxProxyPort.Text = settings._settingsProxyPort;
            _textBoxBackupFolder.Text = settings._backupFolder;
            _textBoxGsFolder.Text = settings._gsFolder;
            _checkBoxPersistent.Checked = settings._persistent;
            _checkBoxAutoOpen.Checked = settings._autoOpen;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored time lies
            // outside 0 to 600, the range set in the designer.
            _numericUpDownMaxWaitTime.Value = settings._maxWaitTime;
        }

        /// <summary>
        /// Runs when OK is clicked, before the dialog closes through the button's DialogResult. The
        /// three proxy radio buttons share the form as container, so at most one of their flags
        /// comes back true.
        /// </summary>
        private void _buttonOK_Click(object sender, EventArgs e)
        {
            _settings._sameThumbnailFilename = _checkBoxSameThumbnailFilename.Checked;
            _settings._noProxy = _radioButtonNoProxy.Checked;
            _settings._IEProxy = _radioButtonIEProxy.Checked;
            _settings._settingsProxy = _radioButtonSettingsProxy.Checked;
            _settings._settingsProxyAddress = _textBoxProxyAddress.Text;
            _settings._settingsProxyPort = _textBoxProxyPort.Text;
            _settings._backupFolder = _textBoxBackupFolder.Text;
            _settings._gsFolder = _textBoxGsFolder.Text;
            _settings._persistent = _checkBoxPersistent.Checked;
            _settings._autoOpen = _checkBoxAutoOpen.Checked;
            _settings._maxWaitTime = (int)_numericUpDownMaxWaitTime.Value;
        }
    }
}
