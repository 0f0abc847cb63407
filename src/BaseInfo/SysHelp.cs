/*
 * Closes the generic IwbSysHelp base over the platform's User type, adding no members.
 */
using System.ComponentModel.DataAnnotations;
using IwbZero.Authorization.Base.SystemInfo;
using IwbZero.BaseSysInfo;
using IwbZero.ToolCommon.StringModel;
using WePlatform.Authorization.Users;

namespace WePlatform.BaseInfo
{
    public class SysHelp : IwbSysHelp<User>
    {

    }
}
