using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;
using WePlatform.WeLib.Knowledge;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 行为关联的知识
    /// </summary>
    [Table("WeLib_BehaviorKnowledges")]
    public class BehaviorKnowledgeInfo : CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 行为编号
        /// </summary>
        [MaxLength(128)]
        public string BehaviorNo { get; set; }
        /// <summary>
        /// 行为
        /// </summary>
        [ForeignKey(nameof(BehaviorNo))]
        public BehaviorInfo BehaviorInfo { get; set; }
        /// <summary>
        /// 知识编号
        /// </summary>
        [MaxLength(128)]
        public string KnowledgeNo { get; set; }
        /// <summary>
        /// 知识
        /// </summary>
        [ForeignKey(nameof(KnowledgeNo))]
        public KnowledgeInfo KnowledgeInfo { get; set; }
    }
}
