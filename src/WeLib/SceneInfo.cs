using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;
using WePlatform.WeBase;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 场景
    /// </summary>
    [Table("WeLib_Scenes")]
    public class SceneInfo : AuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 标签长度
        /// </summary>
        public const int TagLength = 200;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 变量长度
        /// </summary>
        public const int VariableLength = 500;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(NameLength)]
        public string Name { get; set; }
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
        public string SceneCategoryName => SceneCategoryInfo?.CategoryName ;
        /// <summary>
        /// 场景标签
        /// </summary>
        [MaxLength(TagLength)]
        public string SceneTag { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        
        /// <summary>
        /// 场景类型
        /// </summary>
        public int SceneType { get; set; }
        /// <summary>
        /// 变量
        /// </summary>
        [MaxLength(VariableLength)]
        public string Variable { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
    }

}
