using Abp.Domain.Entities.Auditing;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeModel
{
    /// <summary>
    /// 引擎
    /// </summary>
    [Table("WeModel_Engines")]
    public class EngineInfo : AuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 类型名称长度
        /// </summary>
        public const int EngineTypeLength = 50;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;
        /// <summary>
        /// 引擎名称
        /// </summary>
        [MaxLength(NameLength)]
        public string EngineName { get; set; }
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
        /// 类型名称
        /// </summary>
        [MaxLength(EngineTypeLength)]
        public string EngineTypeName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
        /// <summary>
        /// Entity Framework 6 needs this parameterless constructor to materialize rows. EngineInfo
        /// uses AuditedEntity, not FullAuditedEntity, so it has no soft-delete fields and a delete
        /// removes the row. Version reuses NameLength, which makes it 50 characters.
        /// </summary>
        public EngineInfo() { }
    }
}
