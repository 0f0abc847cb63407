using Abp.Configuration;

namespace WePlatform.Configuration
{
    /// <summary>
    /// Every public const here becomes a setting definition, visible to clients, through
    /// IwbSettingProvider. New members must be const strings, and each value must be unique.
    /// </summary>
    public class IwbSettingNames
    {
        #region 通用系统参数
        /// <summary>
        /// WePlatformRecordIdPrefix
        /// </summary>
        public const string WePlatformRecordIdPrefix = "WePlatformRecordIdPrefix";

	    /// <summary>
	    /// These three MQTT settings have no default; callers get null until a value is saved.
	    /// </summary>
	    public const string MqttServiceIp = "MqttServiceIp";
        public const string MqttServicePort = "MqttServicePort";
        public const string HttpMqttServicePort = "HttpMqttServicePort";

        /// <summary>
        /// 系统主题 default measure ocean rose violet
        /// </summary>
	    public const string UiTheme = "App.UiTheme";

        /// <summary>
        /// 登录背景图片
        /// </summary>
        public const string LoginPagePath = "LOGINPAGEPATH";
        /// <summary>
        /// 主背景图片
        /// </summary>
        public const string HomePagePath = "HOMEPAGEPATH";

        #endregion

        #region 系统管理员维护参数

        /// <summary>
        /// 系统名称
        /// </summary>
        public const string AdminSystemName = "SYSTEMNAME";

        /// <summary>
        /// 系统下载路径
        /// </summary>
        public const string DownloadPath = "SYSTEMDOWNLOADPATH";

		/// <summary>
        /// 系统上传文件类型限定
        /// </summary>
        public const string UploadFileExt = "SYSTEMUPLOADFILEEXT";

        /// <summary>
        /// 系统上传文件大小限制 单位:Mb
        /// </summary>
        public const string UploadFileMaxSize = "SYSTEMUPLOADFILEMAXSIZE";

        /// <summary>
        /// 用户默认口令
        /// </summary>
        public const string UserDefaultPassword = "SYSTEMUSERPASSWORD";
        #endregion

        #region 租户管理员维护参数

       /// <summary>
       /// 门户标题
       /// </summary>
        public const string HtmlPagesFooter = "HTMLPAGEFOOTER";

        /// <summary>
        /// Holds the MultiLanguagesDefinition codes "Y" or "N".
        /// </summary>
        public const string MultiLanguages = "MULTILANGUAGES";

        #endregion

        #region 用户维护参数

        /// <summary>
        /// 信息接收
        /// </summary>
        public const string ReceiveNotifications = "RECEIVENOTIFICATIONS";
        #endregion
    }
}
