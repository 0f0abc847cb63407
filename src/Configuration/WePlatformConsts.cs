/*
 * Gathers application-wide constants: attributes that mark API visibility, cache names with a
 * localized list for choosing which cache to refresh, and connection, localization, tree and
 * routing constants. It also holds root and model numbers read from app settings with built-in
 * fallbacks, login image paths, and the assembly's version and release date. Most values are
 * compile-time constants. The Home page numbers are static readonly fields read from configuration
 * once per application domain.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Abp.Localization;
using Abp.Reflection.Extensions;
using System.Web.Mvc;

namespace WePlatform.Configuration
{
    /// <summary>
    /// 显示 API 方法,将通过 API 列表返回
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Interface)]
    public class ShowApiAttribute: Attribute
    {
    }

    /// <summary>
    /// 不显示 API 方法,将通过 API 列表返回
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class HiddenApiAttribute : Attribute
    {
    }

    public class IwbCacheNames
    {
        /// <summary>
        /// 项目管理
        /// </summary>
        public const string FunctionCache = "WePlatformFunctionCache";

        public const string NavFunctionCache = "WePlatformNavFunctionCache";

        public const string PackageCache = "WePlatformPackageCache";

        public const string PackageModelCache = "WePlatformPackageModelCache";

        public const string BehaviorRoleCache = "WePlatformBehaviorRoleCache";

        /// <summary>
        /// Builds the options for a cache picker. The first entry is labeled by the CacheAll
        /// resource, followed by one entry per RefreshList name in list order, each using the name
        /// as its value and as the localization key for its text.
        /// </summary>
        public static List<SelectListItem> GetCacheList()
        {
            var list = new List<SelectListItem>() 
            { 
                new SelectListItem() { Value = "", Text = L("CacheAll") }
            };
            foreach (var category in RefreshList)
            {
                list.Add(new SelectListItem()
                {
                    Value = category,
                    Text = L(category)
                });
            }
            return list;
        }
        
        /// <summary>
        /// Resolves text from the IwbZero localization source when called, so the labels follow the
        /// culture that is current when GetCacheList runs.
        /// </summary>
        private static string L(string name)
        {
            return LocalizationHelper.GetSource("IwbZero").GetString(name);
        }

        /// <summary>
        /// The order of this list sets the order of the GetCacheList entries. Two of the entries
        /// are literal names rather than constants of this class.
        /// </summary>
        public static readonly List<string> RefreshList = new List<string>()
        {
            BehaviorRoleCache,
            PackageCache,
            PackageModelCache,
            "IwbZeroUserPermissions",
            "IwbZeroRolePermissions",
            FunctionCache,
            NavFunctionCache
        };
    }

    public class IwbConsts
    {
        /// <summary>
        /// 连接字符串默认名称
        /// </summary>
        public const string ConnectionStringName = "Default";

        #region 环境差异部分

        public const string LocalizationCookieName = "WePlatform.Localization.CultureName";

        /// <summary>
        /// 默认语言
        /// </summary>
        public const string DefaultLanguage = "zh-Hans";

	    /// <summary>
	    /// AppVersionHelper.Version holds the same literal separately, so changing one does not
	    /// update the other.
	    /// </summary>
	    public const string Version = "2.1.0";

        #endregion

        #region 通用部分

		/// <summary>
		/// Enables/disables multi-tenancy.
		/// </summary>
		public const bool MultiTenancyEnabled = false;

        /// <summary>
        ///是否启用多语言
        /// </summary>
        public const bool MultiLanguageEnabled = false;

        /// <summary>
        /// 主键长度
        /// </summary>
        public const int PrimaryKey = 128;
        /// <summary>
        /// OAuth授权验证地址
        /// </summary>
        public const string OAuthTokenUrl = "/auth/token";

        /// <summary>
        /// AuthProperties FUN 功能点
        /// </summary>
        public const string AuthPropertiesFunName = "FUN";

        /// <summary>
        /// Because this constant is null, comparing a parent number against it is a null check.
        /// </summary>
        public const string TreeRootParentNo = null;

        public const string TreeRootNo = "0";

        public const string ServicePrefix = "app";

        public const string ApiAppUrl = "/api/services/app/";

        public const string ResourceBasePath = "Resources/";

	    public const string WePlatformServicePrefix = "WePlatform";

		#endregion

        #region Home 页面相关配置


        /// <summary>
        /// Each value is read from appSettings under a CONST. key, and the built-in number is used
        /// when the key is absent. Because the field is static readonly, a changed setting is only
        /// seen by a new application domain.
        /// </summary>
        public readonly static string SceneCategoryRootNo = ConfigurationManager.AppSettings["CONST.SceneCategoryRootNo"] ?? "JY1011000000010";

        public readonly static string EmergencyPlanRootNo = ConfigurationManager.AppSettings["CONST.EmergencyPlanRootNo"] ?? "JY1008000000011";

        public readonly static string EvalTargetRootNo = ConfigurationManager.AppSettings["CONST.EvalTargetRootNo"] ?? "JY1017000000012";

        public readonly static string NonEvolutionEngineModelNo = ConfigurationManager.AppSettings["CONST.NonEvolutionEngineModelNo"] ?? "JY1013000000008";

        public readonly static string EvalModelNo = ConfigurationManager.AppSettings["CONST.EvalModelNo"] ?? "JY1014000000010";

        public readonly static string SjShaPanCategoryNo = ConfigurationManager.AppSettings["CONST.SjShaPanCategoryNo"] ?? "JY1011000000121";
        #endregion 页面相关配置

        public const int TakeCount = 10; //分页最多记录数


        #region 登录注册页配置

        /// <summary>
        /// 图片路径
        /// </summary>
        public const string LoginHomeImagePath = "/Content/Image/Upload/";

		public const string LoginImageName = "login";

        public const string HomeImageName = "home";

        public const string LoginHomeImageExt = "png";
        #endregion

    }

    public class AppVersionHelper
    {
        public const string Version = "2.1.0";
        public static DateTime ReleaseDate
        {
            // The date comes from the on-disk timestamp of the file the assembly was loaded from,
            // not from any value in code, and the file system is read on every get.
            get { return new FileInfo(typeof(AppVersionHelper).GetAssembly().Location).LastWriteTime; }
        }
    }
}
