using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;
using WePlatform.WeBase;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 行为
    /// </summary>
    [Table("WeLib_Behaviors")]
    public class BehaviorInfo : AuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 标签长度
        /// </summary>
        public const int TagLength = 500;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 关键字长度
        /// </summary>
        public const int KeywordLength = 500;
        /// <summary>
        /// 行为名称
        /// </summary>
        [MaxLength(NameLength)]
        public string BehaviorName { get; set; }
        /// <summary>
        /// 场景分类编号
        /// </summary>
        [MaxLength(128)]
        public string SceneCategory { get; set; }
        /// <summary>
        /// 场景分类信息
        /// </summary>
        [ForeignKey(nameof(SceneCategory))]
        public SceneCategoryInfo SceneCategoryInfo { get; set; }
        /// <summary>
        /// 场景分类名称
        /// </summary>
        [NotMapped]
        public string SceneCategoryName => SceneCategoryInfo?.CategoryName;
        /// <summary>
        /// 标签
        /// </summary>
        [MaxLength(TagLength)]
        public string BehaviorTag { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        /// <summary>
        /// 匹配角色逻辑类型
        /// </summary>
        public int RoleLogicType { get; set; }
        /// <summary>
        /// 规则关键字
        /// </summary>
        [MaxLength(KeywordLength)]
        public string RuleKeyword { get; set; }
    }

}
