namespace WindowsFormsApplication1 {
    public class Settings : System.Configuration.ApplicationSettingsBase {
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool _sameThumbnailFilename {
            get {
                return ((bool)(this["_sameThumbnailFilename"]));
            }
            set {
                this["_sameThumbnailFilename"] = value;
            }
        }
     
        [global::System.Configuration.UserScopedSettingAttribute()]
        public System.Drawing.Color _fontColor {
            get {
                return ((System.Drawing.Color)(this["_fontColor"]));
            }
            set {
                this["_fontColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public System.Drawing.Color _bkColor {
            get {
                return ((System.Drawing.Color)(this["_bkColor"]));
            }
            set {
                this["_bkColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int _width {
            get {
                return ((int)(this["_width"]));
            }
            set {
                this["_width"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int _height {
            get {
                return ((int)(this["_height"]));
            }
            set {
                this["_height"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _fontName {
            get {
                return ((string)(this["_fontName"]));
            }
            set {
                this["_fontName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public float _fontSize {
            get {
                return ((float)(this["_fontSize"]));
            }
            set {
                this["_fontSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool _noProxy {
            get {
                return ((bool)(this["_noProxy"]));
            }
            set {
                this["_noProxy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool _IEProxy {
            get {
                return ((bool)(this["_IEProxy"]));
            }
            set {
                this["_IEProxy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool _settingsProxy {
            get {
                return ((bool)(this["_settingsProxy"]));
            }
            set {
                this["_settingsProxy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _settingsProxyAddress {
            get {
                return ((string)(this["_settingsProxyAddress"]));
            }
            set {
                this["_settingsProxyAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _settingsProxyPort {
            get {
                return ((string)(this["_settingsProxyPort"]));
            }
            set {
                this["_settingsProxyPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _backupFolder {
            get {
                return ((string)(this["_backupFolder"]));
            }
            set {
                this["_backupFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _gsFolder {
            get {
                return ((string)(this["_gsFolder"]));
            }
            set {
                this["_gsFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool _persistent {
            get {
                return ((bool)(this["_persistent"]));
            }
            set {
                this["_persistent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool _autoOpen {
            get {
                return ((bool)(this["_autoOpen"]));
            }
            set {
                this["_autoOpen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public int _maxWaitTime {
            get {
                return ((int)(this["_maxWaitTime"]));
            }
            set {
                this["_maxWaitTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _fileHistory1 {
        	  get {
                return ((string)(this["_fileHistory1"]));
            }
            set {
                this["_fileHistory1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _fileHistory2 {
        	  get {
                return ((string)(this["_fileHistory2"]));
            }
            set {
                this["_fileHistory2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string _fileHistory3 {
        	  get {
                return ((string)(this["_fileHistory3"]));
            }
            set {
                this["_fileHistory3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public int _selectedTabIndex {
			    get {
                return ((int)(this["_selectedTabIndex"]));
            }
            set {
                this["_selectedTabIndex"] = value;
            }
        }
        

        // コピーコンストラクタ
        public Settings(Settings srcSettings)
        {
            copySettings(this, srcSettings);
        }

        // デフォルトコンストラクタ(Defaultに初期値が無い場合の初期値)
        public Settings()
        {
            // 値型の設定は未保存でもnullにならないので、文字列の設定がnullかどうかで初回起動を見分ける
            bool firstStart = this["_fileHistory1"] == null;
            if (firstStart)
            {
                this._sameThumbnailFilename = true;
            }
            if(firstStart)
            {
                this._fontColor = System.Drawing.Color.Black;
            }
            if(firstStart)
            {
                this._bkColor = System.Drawing.Color.White;
            }
            if(firstStart)
            {
                this._width = 150;
            }
            if(firstStart)
            {
                this._height = 200;
            }
            if(this["_fontName"] == null)
            {
                this._fontName = "MS UI Gothic";
            }
            if(firstStart)
            {
                this._fontSize = 14;
            }
            if (firstStart)
            {
            	this._noProxy = true;
            }
            if (this["_IEProxy"] == null)
            {
            	this._IEProxy = false;
            }
            if (this["_settingsProxy"] == null)
            {
            	this._settingsProxy = false;
            }
            if (this["_settingsProxyAddress"] == null)
            {
            	this._settingsProxyAddress = "";
            }
            if (this["_settingsProxyPort"] == null)
            {
            	this._settingsProxyPort = "";
            }
            if (this["_backupFolder"] == null)
            {
            	this._backupFolder = "";
            }
            if (this["_gsFolder"] == null)
            {
            	this._gsFolder = "";
            }
            if (this["_persistent"] == null)
            {
            	this._persistent = false;
            }
            if (this["_autoOpen"] == null)
            {
            	this._autoOpen = false;
            }
            if (firstStart)
			{
				this._maxWaitTime = 30;
            }
            if (this["_fileHistory1"] == null)
            {
            	this._fileHistory1 = "";
            }
            if (this["_fileHistory2"] == null)
            {
            	this._fileHistory2 = "";
            }
            if (this["_fileHistory3"] == null)
            {
            	this._fileHistory3 = "";
            }
            if (this["_selectedTabIndex"] == null)
            {
            	this._selectedTabIndex = 0;
            }
        }

        public static void copySettings(Settings destSettings, Settings srcSettings)
        {
            destSettings._sameThumbnailFilename = srcSettings._sameThumbnailFilename;
            destSettings._fontColor = srcSettings._fontColor;
            destSettings._bkColor = srcSettings._bkColor;
            destSettings._width = srcSettings._width;
            destSettings._height = srcSettings._height;
            destSettings._fontName = srcSettings._fontName;
            destSettings._fontSize = srcSettings._fontSize;
            destSettings._noProxy = srcSettings._noProxy;
            destSettings._IEProxy = srcSettings._IEProxy;
            destSettings._settingsProxy = srcSettings._settingsProxy;
            destSettings._settingsProxyAddress = srcSettings._settingsProxyAddress;
            destSettings._settingsProxyPort = srcSettings._settingsProxyPort;
            destSettings._backupFolder = srcSettings._backupFolder;
            destSettings._gsFolder = srcSettings._gsFolder;
            destSettings._persistent = srcSettings._persistent;
            destSettings._autoOpen = srcSettings._autoOpen;
            destSettings._maxWaitTime = srcSettings._maxWaitTime;
            destSettings._fileHistory1 = srcSettings._fileHistory1;
            destSettings._fileHistory2 = srcSettings._fileHistory2;
            destSettings._fileHistory3 = srcSettings._fileHistory3;
            destSettings._selectedTabIndex = srcSettings._selectedTabIndex;
        }
    }
}
