using Abp.Domain.Entities.Auditing;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib.Knowledge
{
    /// <summary>
    /// 应急预案
    /// </summary>
    [Table("WeLib_EmergencyPlans")]
    public class EmergencyPlanInfo : FullAuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 路径长度
        /// </summary>
        public const int PathLength = 1000;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;

        /// <summary>
        /// 父级
        /// </summary>
        [MaxLength(128)]
        public string ParentNo { get; set; }
        /// <summary>
        /// 父节点
        /// </summary>
        [ForeignKey(nameof(ParentNo))]
        public virtual EmergencyPlanInfo Parent { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(NameLength)]
        public  string Name { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        [MaxLength(PathLength)]
        public string Path { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        /// <summary>
        /// 预案内容
        /// </summary>
        public  virtual ICollection<EmergencyPlanContentInfo> PlanContents { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)] 
        public string Remark { get; set; }

    }

}
