/*
 * Maps a registered external system to the WeBase_ThirdPartySystems table, with a string key and
 * full ABP auditing. Rows are soft-deleted and record who created, changed and deleted them.
 */
using System;
using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.ThirdPartySystem
{
    /// <summary>
    /// AppId carries a unique index, so two rows cannot share one, and a soft-deleted row still
    /// holds its AppId in that index. Remark's limit comes from RemarkLength, while Description's
    /// 500 is written inline, so changing the constant only affects Remark.
    /// </summary>
    [Table("WeBase_ThirdPartySystems")]
    public class ThirdPartySystemInfo: FullAuditedEntity<string,User>
    {
        public const int RemarkLength = 500;

        /// <summary>
        /// 系统名称
        /// </summary>
        [MaxLength(50)]
        public string Name { get; set; }

        /// <summary>
        /// 系统App名称
        /// </summary>
        [MaxLength(50)]
        [Index(IsUnique = true)]
        public string AppId { get; set; }

        /// <summary>
        /// 密钥
        /// </summary>
        [MaxLength(50)]
        public string SecretKey { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [MaxLength(500)]
        public string Description { get; set; }

        /// <summary>
        /// 系统  (系统级不允许维护)
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// IsActive
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// 已通过验证
        /// </summary>
        public bool IsRegistered { get; set; }
        

        /// <summary>
        /// 失效日期
        /// </summary>
        public DateTime? ExpiredDate { get; set; }
        
        /// <summary>
        /// Remark
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
    }
}
