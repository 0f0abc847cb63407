using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;
using WePlatform.WeBase;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 行为关联的角色
    /// </summary>
    [Table("WeLib_BehaviorRelateRoles")]
    public class BehaviorRelateRoleInfo : CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 角色编号
        /// </summary>
        [MaxLength(128)]
        public string RoleNo { set; get; }
        /// <summary>
        /// 角色信息
        /// </summary>
        [ForeignKey(nameof(RoleNo))]
        public BehaviorRoleInfo RoleInfo { get; set; }
        /// <summary>
        /// 行为编号
        /// </summary>
        [MaxLength(128)]
        public string BehaviorNo { set; get; }
        /// <summary>
        /// 行为信息
        /// </summary>
        [ForeignKey(nameof(BehaviorNo))]
        public BehaviorInfo BehaviorInfo { get; set; }
    }
}
