namespace FlashAirTool {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FlashAirTool.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ID_ACCESS_CHECK {
            get {
                return ResourceManager.GetString("ID_ACCESS_CHECK", resourceCulture);
            }
        }
        
        internal static string ID_ACCESS_EXPLANATION {
            get {
                return ResourceManager.GetString("ID_ACCESS_EXPLANATION", resourceCulture);
            }
        }
        
        internal static string ID_ACCESS_PASSWORD {
            get {
                return ResourceManager.GetString("ID_ACCESS_PASSWORD", resourceCulture);
            }
        }
        
        internal static string ID_ACCESS_SSID {
            get {
                return ResourceManager.GetString("ID_ACCESS_SSID", resourceCulture);
            }
        }
        
        internal static string ID_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("ID_APPLICATION_NAME", resourceCulture);
            }
        }
        
        internal static string ID_BT_NEXT_MESSAGE {
            get {
                return ResourceManager.GetString("ID_BT_NEXT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_BT_NO_MESSAGE {
            get {
                return ResourceManager.GetString("ID_BT_NO_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_BT_RETURN_MESSAGE {
            get {
                return ResourceManager.GetString("ID_BT_RETURN_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_BT_YES_MESSAGE {
            get {
                return ResourceManager.GetString("ID_BT_YES_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_CDINIT_MSG1 {
            get {
                return ResourceManager.GetString("ID_CDINIT_MSG1", resourceCulture);
            }
        }
        
        internal static string ID_CHANGE_CONTROL_IMAGE {
            get {
                return ResourceManager.GetString("ID_CHANGE_CONTROL_IMAGE", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_APPMODE {
            get {
                return ResourceManager.GetString("ID_CONFIG_APPMODE", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_APPMODE0 {
            get {
                return ResourceManager.GetString("ID_CONFIG_APPMODE0", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_APPMODE4 {
            get {
                return ResourceManager.GetString("ID_CONFIG_APPMODE4", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_AUTOTIME {
            get {
                return ResourceManager.GetString("ID_CONFIG_AUTOTIME", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_AUTOTIME1 {
            get {
                return ResourceManager.GetString("ID_CONFIG_AUTOTIME1", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_AUTOTIME10 {
            get {
                return ResourceManager.GetString("ID_CONFIG_AUTOTIME10", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_AUTOTIME3 {
            get {
                return ResourceManager.GetString("ID_CONFIG_AUTOTIME3", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_AUTOTIME30 {
            get {
                return ResourceManager.GetString("ID_CONFIG_AUTOTIME30", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_AUTOTIME5 {
            get {
                return ResourceManager.GetString("ID_CONFIG_AUTOTIME5", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_BACKUPMODE {
            get {
                return ResourceManager.GetString("ID_CONFIG_BACKUPMODE", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_PASSWORD {
            get {
                return ResourceManager.GetString("ID_CONFIG_PASSWORD", resourceCulture);
            }
        }
        
        internal static string ID_CONFIG_SSID {
            get {
                return ResourceManager.GetString("ID_CONFIG_SSID", resourceCulture);
            }
        }
        
        internal static string ID_CONTROLIMAGE_BTAPP {
            get {
                return ResourceManager.GetString("ID_CONTROLIMAGE_BTAPP", resourceCulture);
            }
        }
        
        internal static string ID_CONTROLIMAGE_BTBR {
            get {
                return ResourceManager.GetString("ID_CONTROLIMAGE_BTBR", resourceCulture);
            }
        }
        
        internal static string ID_CONTROLIMAGE_BTUND {
            get {
                return ResourceManager.GetString("ID_CONTROLIMAGE_BTUND", resourceCulture);
            }
        }
        
        internal static string ID_CONTROLIMAGE_NOW {
            get {
                return ResourceManager.GetString("ID_CONTROLIMAGE_NOW", resourceCulture);
            }
        }
        
        internal static string ID_CONTROLIMAGE_SAMPLE {
            get {
                return ResourceManager.GetString("ID_CONTROLIMAGE_SAMPLE", resourceCulture);
            }
        }
        
        internal static string ID_DIALOGCLOSE_MESSAGE_MAC {
            get {
                return ResourceManager.GetString("ID_DIALOGCLOSE_MESSAGE_MAC", resourceCulture);
            }
        }
        
        internal static string ID_DIALOGCLOSE_MESSAGE_WIN {
            get {
                return ResourceManager.GetString("ID_DIALOGCLOSE_MESSAGE_WIN", resourceCulture);
            }
        }
        
        internal static string ID_ERR_WLANOFF_MESSAGE {
            get {
                return ResourceManager.GetString("ID_ERR_WLANOFF_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_FACANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("ID_FACANCEL_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_FAERRTITLE_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_FAERRTITLE_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string ID_FAINIT_MESSAGE {
            get {
                return ResourceManager.GetString("ID_FAINIT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_FAINIT_MESSAGE2 {
            get {
                return ResourceManager.GetString("ID_FAINIT_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string ID_FAINITTITLE_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_FAINITTITLE_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string ID_FAINITTITLE_MESSAGE2 {
            get {
                return ResourceManager.GetString("ID_FAINITTITLE_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string ID_FAINITTITLE_MESSAGE3 {
            get {
                return ResourceManager.GetString("ID_FAINITTITLE_MESSAGE3", resourceCulture);
            }
        }
        
        internal static string ID_FAINITTITLE_MESSAGE4 {
            get {
                return ResourceManager.GetString("ID_FAINITTITLE_MESSAGE4", resourceCulture);
            }
        }
        
        internal static string ID_FANETSETTING_MESSAGE {
            get {
                return ResourceManager.GetString("ID_FANETSETTING_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_FAREMOVEINSERT_MESSAGE_MAC {
            get {
                return ResourceManager.GetString("ID_FAREMOVEINSERT_MESSAGE_MAC", resourceCulture);
            }
        }
        
        internal static string ID_FAREMOVEINSERT_MESSAGE_WIN {
            get {
                return ResourceManager.GetString("ID_FAREMOVEINSERT_MESSAGE_WIN", resourceCulture);
            }
        }
        
        internal static string ID_FILE_COPY_FAILED {
            get {
                return ResourceManager.GetString("ID_FILE_COPY_FAILED", resourceCulture);
            }
        }
        
        internal static string ID_FILE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("ID_FILE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string ID_FIRST_START_MESSAGE {
            get {
                return ResourceManager.GetString("ID_FIRST_START_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_FIRSTEND_MESSAGE {
            get {
                return ResourceManager.GetString("ID_FIRSTEND_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_FORMAT_INITBUTTON {
            get {
                return ResourceManager.GetString("ID_FORMAT_INITBUTTON", resourceCulture);
            }
        }
        
        internal static string ID_FORMAT_MESSAGE {
            get {
                return ResourceManager.GetString("ID_FORMAT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_FORMATFAIL {
            get {
                return ResourceManager.GetString("ID_FORMATFAIL", resourceCulture);
            }
        }
        
        internal static string ID_INITIALIZE_MESSAGE {
            get {
                return ResourceManager.GetString("ID_INITIALIZE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_INITMENU_SETCHANGE {
            get {
                return ResourceManager.GetString("ID_INITMENU_SETCHANGE", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL1 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL1", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL10 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL10", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL11 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL11", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL12 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL12", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL2 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL2", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL3 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL3", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL4 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL4", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL5 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL5", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL6 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL6", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL7 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL7", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL7_2 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL7_2", resourceCulture);
            }
        }
        
        internal static string ID_INITSET_TITLE_PL9 {
            get {
                return ResourceManager.GetString("ID_INITSET_TITLE_PL9", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_CANCEL {
            get {
                return ResourceManager.GetString("ID_MAIN_CANCEL", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_DEVICE_MAC {
            get {
                return ResourceManager.GetString("ID_MAIN_DEVICE_MAC", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_DRIVE_WIN {
            get {
                return ResourceManager.GetString("ID_MAIN_DRIVE_WIN", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_FAVERCHECK {
            get {
                return ResourceManager.GetString("ID_MAIN_FAVERCHECK", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_FAVERCHECKING {
            get {
                return ResourceManager.GetString("ID_MAIN_FAVERCHECKING", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_FAVERERR {
            get {
                return ResourceManager.GetString("ID_MAIN_FAVERERR", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_FAVERRETRY {
            get {
                return ResourceManager.GetString("ID_MAIN_FAVERRETRY", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_FILESEL {
            get {
                return ResourceManager.GetString("ID_MAIN_FILESEL", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_FORMAT {
            get {
                return ResourceManager.GetString("ID_MAIN_FORMAT", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_FORMAT2 {
            get {
                return ResourceManager.GetString("ID_MAIN_FORMAT2", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_HELP {
            get {
                return ResourceManager.GetString("ID_MAIN_HELP", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_MSGOK {
            get {
                return ResourceManager.GetString("ID_MAIN_MSGOK", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_NETWORK_SETTING {
            get {
                return ResourceManager.GetString("ID_MAIN_NETWORK_SETTING", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_UNKNOW_CARD {
            get {
                return ResourceManager.GetString("ID_MAIN_UNKNOW_CARD", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_WLANMODEL {
            get {
                return ResourceManager.GetString("ID_MAIN_WLANMODEL", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_WLANSTART1 {
            get {
                return ResourceManager.GetString("ID_MAIN_WLANSTART1", resourceCulture);
            }
        }
        
        internal static string ID_MAIN_WLANSTART2 {
            get {
                return ResourceManager.GetString("ID_MAIN_WLANSTART2", resourceCulture);
            }
        }
        
        internal static string ID_MC_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("ID_MC_SETTING_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_MC_SETTING_MESSAGE2 {
            get {
                return ResourceManager.GetString("ID_MC_SETTING_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string ID_MC_SETTING_MESSAGE3 {
            get {
                return ResourceManager.GetString("ID_MC_SETTING_MESSAGE3", resourceCulture);
            }
        }
        
        internal static string ID_MSCD_ERRMSG1 {
            get {
                return ResourceManager.GetString("ID_MSCD_ERRMSG1", resourceCulture);
            }
        }
        
        internal static string ID_NOFLASHAIR {
            get {
                return ResourceManager.GetString("ID_NOFLASHAIR", resourceCulture);
            }
        }
        
        internal static string ID_REDIRECT {
            get {
                return ResourceManager.GetString("ID_REDIRECT", resourceCulture);
            }
        }
        
        internal static string ID_RESTORE_WEB_ACCESS_SETTINGS {
            get {
                return ResourceManager.GetString("ID_RESTORE_WEB_ACCESS_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ID_RESTORED_SETTINGS {
            get {
                return ResourceManager.GetString("ID_RESTORED_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ID_SAVE_WEB_ACCESS_SETTINGS {
            get {
                return ResourceManager.GetString("ID_SAVE_WEB_ACCESS_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ID_SAVE_WEB_ACCESS_SETTINGS_ERROR {
            get {
                return ResourceManager.GetString("ID_SAVE_WEB_ACCESS_SETTINGS_ERROR", resourceCulture);
            }
        }
        
        internal static string ID_SAVE_WEB_ACCESS_SETTNGS_ERR_SSID {
            get {
                return ResourceManager.GetString("ID_SAVE_WEB_ACCESS_SETTNGS_ERR_SSID", resourceCulture);
            }
        }
        
        internal static string ID_SAVED_SETTINGS {
            get {
                return ResourceManager.GetString("ID_SAVED_SETTINGS", resourceCulture);
            }
        }
        
        internal static string ID_SCCOMMENT_MESSAGE {
            get {
                return ResourceManager.GetString("ID_SCCOMMENT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_SELECTIMAGE {
            get {
                return ResourceManager.GetString("ID_SELECTIMAGE", resourceCulture);
            }
        }
        
        internal static string ID_SETTING_FA {
            get {
                return ResourceManager.GetString("ID_SETTING_FA", resourceCulture);
            }
        }
        
        internal static string ID_SETTING_SSID_PASS {
            get {
                return ResourceManager.GetString("ID_SETTING_SSID_PASS", resourceCulture);
            }
        }
        
        internal static string ID_SHORTCUTCHECK_MESSAGE_MAC {
            get {
                return ResourceManager.GetString("ID_SHORTCUTCHECK_MESSAGE_MAC", resourceCulture);
            }
        }
        
        internal static string ID_SHORTCUTCHECK_MESSAGE_WIN {
            get {
                return ResourceManager.GetString("ID_SHORTCUTCHECK_MESSAGE_WIN", resourceCulture);
            }
        }
        
        internal static string ID_USER_SELECT_DRIVE {
            get {
                return ResourceManager.GetString("ID_USER_SELECT_DRIVE", resourceCulture);
            }
        }
        
        internal static string ID_USER_SELECT_DRIVE_MAC {
            get {
                return ResourceManager.GetString("ID_USER_SELECT_DRIVE_MAC", resourceCulture);
            }
        }
        
        internal static string ID_VERSION_CHECK_MAC {
            get {
                return ResourceManager.GetString("ID_VERSION_CHECK_MAC", resourceCulture);
            }
        }
        
        internal static string ID_VERSION_CHECK_WIN {
            get {
                return ResourceManager.GetString("ID_VERSION_CHECK_WIN", resourceCulture);
            }
        }
        
        internal static string ID_VERSION_CHECK3 {
            get {
                return ResourceManager.GetString("ID_VERSION_CHECK3", resourceCulture);
            }
        }
        
        internal static string ID_WDCANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("ID_WDCANCEL_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_WDERR_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_WDERR_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string ID_WDERR_MESSAGE2 {
            get {
                return ResourceManager.GetString("ID_WDERR_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string ID_WDERR_MESSAGE3 {
            get {
                return ResourceManager.GetString("ID_WDERR_MESSAGE3", resourceCulture);
            }
        }
        
        internal static string ID_WDERR_MESSAGE4 {
            get {
                return ResourceManager.GetString("ID_WDERR_MESSAGE4", resourceCulture);
            }
        }
        
        internal static string ID_WDERR_MESSAGE5 {
            get {
                return ResourceManager.GetString("ID_WDERR_MESSAGE5", resourceCulture);
            }
        }
        
        internal static string ID_WDERR_MESSAGE6 {
            get {
                return ResourceManager.GetString("ID_WDERR_MESSAGE6", resourceCulture);
            }
        }
        
        internal static string ID_WDINIT_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_WDINIT_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string ID_WDINIT_MESSAGE2 {
            get {
                return ResourceManager.GetString("ID_WDINIT_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string ID_WDINIT_MESSAGE3 {
            get {
                return ResourceManager.GetString("ID_WDINIT_MESSAGE3", resourceCulture);
            }
        }
        
        internal static string ID_WDINIT_MESSAGE4 {
            get {
                return ResourceManager.GetString("ID_WDINIT_MESSAGE4", resourceCulture);
            }
        }
        
        internal static string ID_WDINITTITLE_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_WDINITTITLE_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string ID_WDINITTITLE_MESSAGE2 {
            get {
                return ResourceManager.GetString("ID_WDINITTITLE_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string ID_WDINITTITLE_MESSAGE3 {
            get {
                return ResourceManager.GetString("ID_WDINITTITLE_MESSAGE3", resourceCulture);
            }
        }
        
        internal static string ID_WEBDAV_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_WEBDAV_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string ID_WEBDAV_MESSAGE2 {
            get {
                return ResourceManager.GetString("ID_WEBDAV_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string ID_WEBDAVSETCHECK_MESSAGE {
            get {
                return ResourceManager.GetString("ID_WEBDAVSETCHECK_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_WEBDAVSETTING_MESSAGE {
            get {
                return ResourceManager.GetString("ID_WEBDAVSETTING_MESSAGE", resourceCulture);
            }
        }
        
        internal static string ID_WEBDAVSTART_MESSAGE {
            get {
                return ResourceManager.GetString("ID_WEBDAVSTART_MESSAGE", resourceCulture);
            }
        }
        
        internal static string IDS_ALL_FILES {
            get {
                return ResourceManager.GetString("IDS_ALL_FILES", resourceCulture);
            }
        }
        
        internal static string IDS_DRIVEUSING {
            get {
                return ResourceManager.GetString("IDS_DRIVEUSING", resourceCulture);
            }
        }
        
        internal static string IDS_FORMATTING {
            get {
                return ResourceManager.GetString("IDS_FORMATTING", resourceCulture);
            }
        }
        
        internal static string IDS_REMOVEANDINSERTFLASHAIR_MAC {
            get {
                return ResourceManager.GetString("IDS_REMOVEANDINSERTFLASHAIR_MAC", resourceCulture);
            }
        }
        
        internal static string IDS_REMOVEANDINSERTFLASHAIR_WIN {
            get {
                return ResourceManager.GetString("IDS_REMOVEANDINSERTFLASHAIR_WIN", resourceCulture);
            }
        }
        
        internal static string IDS_UNRECOGNIZED_SDCARD {
            get {
                return ResourceManager.GetString("IDS_UNRECOGNIZED_SDCARD", resourceCulture);
            }
        }
    }
}
