using Abp.Domain.Entities.Auditing;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib.Knowledge
{
    /// <summary>
    /// 应急预案内容
    /// </summary>
    [Table("WeLib_EmergencyPlanContents")]
    public class EmergencyPlanContentInfo : CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 预案内容长度
        /// </summary>
        public const int PlanContentLength = int.MaxValue;
        /// <summary>
        /// 关键词长度
        /// </summary>
        public const int KeyWordLength = 500;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;

        /// <summary>
        /// 预案编号
        /// </summary>
        public string PlanNo {get;set;}
        /// <summary>
        /// 预案信息
        /// </summary>
        [ForeignKey(nameof(PlanNo))]
        public virtual EmergencyPlanInfo PlanInfo { get; set; }
        /// <summary>
        /// 预案内容
        /// </summary>
        [MaxLength(PlanContentLength)]
        public string PlanContent { get; set; }
        /// <summary>
        /// 关键词
        /// </summary>
        [MaxLength(KeyWordLength)]
        public string KeyWord { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 启用
        /// </summary>
        public bool IsUse { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
    }

}
