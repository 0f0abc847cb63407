using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 指南关联
    /// </summary>
    [Table("WeLib_GuideRelated")]
    public class GuideRelatedInfo : CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 关联对象编号
        /// </summary>
        [MaxLength(128)]
        public string RelatedNo { get;set; }
        /// <summary>
        /// 关联对象类型
        /// </summary>
        public int RelatedType { get; set; }
        /// <summary>
        /// 指南编号
        /// </summary>
        [MaxLength(128)]
        public string GuideNo { get; set; }
        /// <summary>
        /// 指南信息
        /// </summary>
        [ForeignKey(nameof(GuideNo))]
        public GuideInfo GuideInfo { get; set; }
    }

}
