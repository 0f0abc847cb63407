using Abp.Domain.Entities;

namespace WePlatform.Authorization.Users
{
    /// <summary>
    /// 用户（审计实体的创建人、修改人、删除人）
    /// </summary>
    public class User : Entity<long>
    {
    }
}
