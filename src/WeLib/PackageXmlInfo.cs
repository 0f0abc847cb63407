using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 套件XML
    /// </summary>
    [Table("WeLib_PackagesXml")]
    public class PackageXmlInfo : CreationAuditedEntity<int, User>
    {
        /// <summary>
        /// 最大长度
        /// </summary>
        public const int MaxLength = int.MaxValue;
        /// <summary>
        /// 套件编号
        /// </summary>
        public string PackageNo { get; set; }
        /// <summary>
        /// 套件
        /// </summary>
        [ForeignKey(nameof(PackageNo))]
        public PackageInfo PackageInfo { get; set; }
        /// <summary>
        /// 套件XML
        /// </summary>
        [MaxLength(MaxLength)]
        public string PackageXml { get; set; }
        /// <summary>
        /// 流
        /// </summary>
        [MaxLength(MaxLength)]
        public string FlowXml { get; set; }
        /// <summary>
        /// 场景
        /// </summary>
        [MaxLength(MaxLength)]
        public string SceneXml { get; set; }
        /// <summary>
        /// 行为XML，包括行为角色，案例，和关联的知识：分析研判策略、处置措施
        /// </summary>
        [MaxLength(MaxLength)]
        public string BehaviorXml { get; set; }
        /// <summary>
        /// 指南XML
        /// </summary>
        [MaxLength(MaxLength)]
        public string GuideXml { get; set; }
        /// <summary>
        /// 环境资源XML，包括环境资源、保障力量、保障措施
        /// </summary>
        [MaxLength(MaxLength)]
        public string EnvironResourceXml { get; set; }
        /// <summary>
        /// 算法组件XML
        /// </summary>
        [MaxLength(MaxLength)]
        public string ComponentXml { get; set; }
        /// <summary>
        /// 关联所有角色XML
        /// </summary>
        [MaxLength(MaxLength)]
        public string AllRoles { get; set; }
    }
}
