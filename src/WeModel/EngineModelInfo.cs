using Abp.Domain.Entities.Auditing;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeModel
{
    /// <summary>
    /// 引擎模型
    /// </summary>
    [Table("WeModel_EngineModels")]
    public class EngineModelInfo : AuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;
        /// <summary>
        /// 模块名称
        /// </summary>
        [MaxLength(NameLength)]
        public string ModelName { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        [MaxLength(NameLength)]
        public string Version { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        /// <summary>
        /// 模块类型
        /// </summary>
        public int ModelType { get; set; }
        /// <summary>
        /// 引擎编号
        /// </summary>
        [MaxLength(128)]
        public string EngineNo { get; set; }
        /// <summary>
        /// 引擎信息
        /// </summary>
        [ForeignKey(nameof(EngineNo))]
        public EngineInfo EngineInfo { get; set; }
        /// <summary>
        /// 引擎名称
        /// </summary>
        [NotMapped]
        public string EngineName => this.EngineInfo?.EngineName ?? "";
        /// <summary>
        /// 引擎类型
        /// </summary>
        [NotMapped]
        public string EngineType => this.EngineInfo?.EngineTypeName ?? "";
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }

        /// <summary>
        /// Entity Framework 6 builds rows through this parameterless constructor, so it must stay
        /// even if other constructors are added. EngineName and EngineType read through EngineInfo,
        /// which is not declared virtual. They therefore return "" whenever the query did not
        /// Include EngineInfo or EngineNo is null, not only when the engine is missing. EngineNo
        /// allows 128 characters, which matches the string key of EngineInfo.
        /// </summary>
        public EngineModelInfo() { }
    }
}
