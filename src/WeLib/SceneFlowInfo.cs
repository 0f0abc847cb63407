using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;
using WePlatform.WeBase;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 场景流程
    /// </summary>
    [Table("WeLib_SceneFlows")]
    public class SceneFlowInfo : FullAuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 内容信息长度
        /// </summary>
        public const int ContentInfoLength = int.MaxValue;
        /// <summary>
        /// 变量长度
        /// </summary>
        public const int VariableLength = 500;
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(NameLength)]
        public string FlowName { get; set; }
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
        /// 内容信息
        /// </summary>
        [MaxLength(ContentInfoLength)]
        public string ContentInfo { get; set; }
        /// <summary>
        /// 父流程状态
        /// </summary>
        public int SceneFlowState { get; set; }
        /// <summary>
        /// 变量
        /// </summary>
        [MaxLength(VariableLength)]
        public string Variable { get; set; }
        /// <summary>
        /// 组件信息，算法组件
        /// </summary>
        [MaxLength(ContentInfoLength)]
        public string ComponentInfo { get; set; }
    }
}
