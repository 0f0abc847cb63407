/*
 * Holds named constants that other code compares against in place of literal values. These are
 * localization keys for user, role, record and notification messages, and integer or string codes
 * for package and scene-flow states, setting levels, user and role types, account types, gender,
 * language mode and function types.
 */
namespace WePlatform.Configuration
{
    public class IwbLanguageMessage
    {
        public const string PasswordError = "PasswordError";

        public const string InvalidUserType = "InvalidUserType";

        public const string NoPermissionUpdateUser = "NoPermissionUpdateUser";

        public const string NoPermissionUpdateUserType = "NoPermissionUpdateUserType";

        public const string CanNotDeleteUser = "CanNotDeleteUser";

        public const string CanNotUpdateAccountType = "CanNotUpdateAccountType";

        public const string CanNotUpdateAdminPermission = "CanNotUpdateAdminPermission";

        public const string NoPermissionUpdateRoleType = "NoPermissionUpdateRoleType";

        public const string CanNotDeleteRole = "CanNotDeleteRole";

        public const string NoPermissionOperation = "NoPermissionOperation";

        public const string UserSessionTimeout = "UserSessionTimeout";

        public const string KeyExistMessage = "KeyExistMessage";

        public const string KeyExistMessageFormatter = "KeyExistMessageFormatter";

        public const string KeyNotExistMessage = "KeyNotExistMessage";

        public const string KeyNotExistMessageFormatter = "KeyNotExistMessageFormatter";

        public const string NoImageInfo = "NoImageInfo";

        /// <summary>
        /// The value differs from the constant's name, so the resource to look up is
        /// CanNotDeleteRecord. The same holds for NotificationNotBelong below.
        /// </summary>
        public const string CanNotDelete = "CanNotDeleteRecord";

        public const string NotificationNotBelong = "ThisNotificationDoesntBelongToYou";

    }

    /// <summary>
    /// This class and SceneFlowStateDefinition use the same values 1 and 2, so a bare number cannot
    /// show which kind of state it belongs to.
    /// </summary>
    public class PackageStateDefinition
    {
        public const int New =1;

        public const int Solidified = 2;
    }
    public class SceneFlowStateDefinition
    {
        public const int New =1;

        public const int Solidified = 2;
    }

    /// <summary>
    /// This class and UsersAndRolesTypeDefinition start at 0, while the other integer groups here
    /// start at 1.
    /// </summary>
    public class SystemSettingTypeDefinition
    {
        public const int System = 0;

        public const int Tenant = 1;

        public const int User = 2;

    }

    public class UsersAndRolesTypeDefinition
    {
        public const int Supper = 0;

        public const int System = 1;

        public const int Advanced = 2;

        public const int Ordinary = 3;
    }
    public class AccountTypeDefinition
    {
        /// <summary>
        /// 系统账号 系统级账号 系统管理登录
        /// </summary>
        public const int System = 1;


        /// <summary>
        /// 访客账号 访客账号,无法登录，需要设置时可以更换为内部账号
        /// </summary>
        public const int Guest = 2;

    }

    public class GenderTypeDefinition
    {
        public const int Man = 1;

        public const int Women = 2;
    }

    public class MultiLanguagesDefinition
    {
        /// <summary>
        /// These are string flags rather than booleans, so compared values must be exactly the
        /// upper-case "Y" or "N".
        /// </summary>
        public const string Multi = "Y";

        public const string Single = "N";
    }

    public class FunctionTypeDefinition
    {
        public const int Catalog =1;

        public const int Menu = 2;

        public const int Button = 3;

        /// <summary>
        /// NotShow leaves a gap after 3, so code that treats these values as a contiguous range
        /// would miss it.
        /// </summary>
        public const int NotShow = 9;
    }
}
