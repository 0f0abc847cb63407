using Abp.Domain.Entities.Auditing;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeModel
{
    /// <summary>
    /// 评估模型
    /// </summary>
    [Table("WeModel_EvalModels")]
    public class EvalModelInfo : AuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 表达式长度
        /// </summary>
        public const int ExpressionLength = 100;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 编号长度
        /// </summary>
        public const int NoLength = 128;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;
        /// <summary>
        /// 模型名称
        /// </summary>
        [MaxLength(NameLength)]
        public string ModelName { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        [MaxLength(NameLength)]
        public String Version { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
        /// <summary>
        /// 定性表达式
        /// </summary>
        [MaxLength(ExpressionLength)]
        public string QualitativeExpression { get; set; }
        /// <summary>
        /// 评估目标编号
        /// </summary>
        [MaxLength(NoLength)]
        public string EvalTargetNo { get; set; }
        /// <summary>
        /// 评估目标信息
        /// </summary>
        [ForeignKey(nameof(EvalTargetNo))]
        public EvalTargetInfo EvalTargetInfo { get; set; }

    }
}
