using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 场景行为
    /// </summary>
    [Table("WeLib_SceneBehaviors")]
    public class SceneBehaviorInfo : CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 场景编号
        /// </summary>
        [MaxLength(128)]
        public string SceneNo { get; set; }
        /// <summary>
        /// 场景信息
        /// </summary>
        [ForeignKey(nameof(SceneNo))]
        public SceneInfo SceneInfo { get; set; }
        /// <summary>
        /// 行为编号
        /// </summary>
        [MaxLength(128)]
        public string BehaviorNo { get; set; }
        /// <summary>
        /// 行为信息
        /// </summary>
        [ForeignKey(nameof(BehaviorNo))]
        public BehaviorInfo BehaviorInfo { get; set; }
        /// <summary>
        /// 行为评估类型
        /// </summary>
        public int BehaviorEvalType { get; set; }
        /// <summary>
        /// 行为权重
        /// </summary>
        public decimal BehaviorWeight { get; set; }
    }
}
