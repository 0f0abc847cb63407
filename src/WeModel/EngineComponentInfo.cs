using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeModel
{
    /// <summary>
    /// 算法组件表
    /// </summary>
    [Table("WeModel_Components")]
    public class EngineComponentInfo : FullAuditedEntity<string, User>
    { 
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 参数长度
        /// </summary>
        public const int ParameterLength = 1000;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 脚本长度
        /// </summary>
        public const int ScriptLength = int.MaxValue;
        /// <summary>
        /// 类名长度
        /// </summary>
        public const int ClassLength = 100;
        /// <summary>
        /// 类库长度
        /// </summary>
        public const int LibLength = 100;
        /// <summary>
        /// 关键字长度
        /// </summary>
        public const int KeyLength = 100;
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
        /// 参数
        /// </summary>
        [MaxLength(ParameterLength)]
        public string Parameters { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        /// <summary>
        /// 组件脚本
        /// </summary>
        [MaxLength(ScriptLength)]
        public string ComponentScript { get; set; }
        /// <summary>
        /// 组件类
        /// </summary>
        [MaxLength(ClassLength)]
        public string ComponentClass { get; set; }
        /// <summary>
        /// 组件类库
        /// </summary>
        [MaxLength(LibLength)]
        public string ComponentLib { get; set; }
        /// <summary>
        /// 标识
        /// </summary>
        [MaxLength(KeyLength)]
        public string RegisterKey { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
        /// <summary>
        /// Entity Framework 6 materializes rows through this parameterless constructor, so removing
        /// it or making it inaccessible breaks loading. FullAuditedEntity adds soft delete, so
        /// deleted components stay in WeModel_Components and ABP's filter hides them. RegisterKey
        /// has no unique index here, so duplicate keys are not rejected by the schema.
        /// ComponentScript uses int.MaxValue as its MaxLength, which EF maps to an unbounded column
        /// rather than a fixed width.
        /// </summary>
        public EngineComponentInfo() { }
    }
}
