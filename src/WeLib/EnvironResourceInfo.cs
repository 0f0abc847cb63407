using Abp.Domain.Entities.Auditing;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 环境资源
    /// </summary>
    [Table("WeLib_EnvironResources")]
    public class EnvironResourceInfo : FullAuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 代码长度
        /// </summary>
        public const int CodeLength = 20;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 路径长度
        /// </summary>
        public const int PathLength = 500;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;
        /// <summary>
        /// 资源名称
        /// </summary>
        [MaxLength(NameLength)]
        public string ResourceName { get; set; }
        /// <summary>
        /// 资源类型
        /// </summary>
        public int ResourceType { get; set; }
        /// <summary>
        /// 资源路径
        /// </summary>
        [MaxLength(PathLength)]
        public string ResourcePath { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        /// <summary>
        /// 资源图片md 5编码
        /// </summary>
        [MaxLength(CodeLength)]
        [Index(IsUnique = true)]
        public string MessageCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }

    }

}
