using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib.Knowledge
{
    /// <summary>
    /// 知识关联预案
    /// </summary>
    [Table("WeLib_KnowledgeRelatePlans")]
    public class KnowledgeRelatePlanInfo: CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 知识编号
        /// </summary>
        public string KnowledgeNo { get; set; }

        /// <summary>
        /// 知识信息
        /// </summary>
        [ForeignKey(nameof(KnowledgeNo))]
        public virtual KnowledgeInfo KnowledgeInfo { get; set; }

        /// <summary>
        /// 预案编号
        /// </summary>
        public string PlanNo { get; set; }

        /// <summary>
        /// 预案信息
        /// </summary>
        [ForeignKey(nameof(PlanNo))]
        public virtual EmergencyPlanInfo PlanInfo { get; set; }
    }
}
