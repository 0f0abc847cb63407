using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 环境资源关联
    /// </summary>
    [Table("WeLib_EnvironResourceRelated")]
    public class EnvironResourceRelatedInfo : CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 关联对象编号
        /// </summary>
        [MaxLength(128)]
        public string RelatedNo { get; set; }
        /// <summary>
        /// 关联对象类型
        /// </summary>
        public int RelatedType { get; set; }
        /// <summary>
        /// 环境资源编号
        /// </summary>
        [MaxLength(128)]
        public string EnvironResourceNo { get; set; }
        /// <summary>
        /// 环境资源信息
        /// </summary>
        [ForeignKey(nameof(EnvironResourceNo))]
        public EnvironResourceInfo EnvironResourceInfo { get; set; }
    }

}
