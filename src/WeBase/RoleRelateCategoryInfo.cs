using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeBase
{
    /// <summary>
    ///  角色关联场景信息
    /// </summary>
    [Table("WeBase_BehaviorRoleRelateCategories")]
    public class RoleRelateCategoryInfo : CreationAuditedEntity<int,User>
    {
        /// <summary>
        /// 角色编号
        /// </summary>
        [MaxLength(128)]
        public string RoleNo { get; set; }
        /// <summary>
        /// 角色信息
        /// </summary>
        [ForeignKey(nameof(RoleNo))]
        public BehaviorRoleInfo RoleInfo { get; set; }
        /// <summary>
        /// 分类编号
        /// </summary>
        [MaxLength(128)]
        public string CategoryNo { get; set; }
        /// <summary>
        /// 分类信息
        /// </summary>
        [ForeignKey(nameof(CategoryNo))]
        public SceneCategoryInfo SceneCategoryInfo { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        [NotMapped]
        public string SceneCategoryName => this.SceneCategoryInfo?.CategoryName;
        /// <summary>
        /// 角色名称
        /// </summary>
        [NotMapped]
        public string RoleName => RoleInfo?.RoleName;
    }

}
