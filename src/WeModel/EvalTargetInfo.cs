using Abp.Domain.Entities.Auditing;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeModel
{
    /// <summary>
    /// 评估目标
    /// </summary>
    [Table("WeModel_EvalTargets")]
    public class EvalTargetInfo : AuditedEntity<string, User>
    {
        /// <summary>
        /// 编号长度
        /// </summary>
        public const int NoLength = 128;
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 版本长度
        /// </summary>
        public const int VersionLength = 50;
        /// <summary>
        /// 标签长度
        /// </summary>
        public const int TagLength =500;
        /// <summary>
        /// 路径长度
        /// </summary>
        public const int PathLength = 500;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 500;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = 500;
        /// <summary>
        /// 父节点编号
        /// </summary>
        [MaxLength(NoLength)]
        public string ParentNo { get; set; }
        /// <summary>
        /// 父节点
        /// </summary>
        [ForeignKey(nameof(ParentNo))]
        public EvalTargetInfo Parent { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(NameLength)]
        public string Name  { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        [MaxLength(VersionLength)]
        public string Version { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        [MaxLength(TagLength)]
        public string Tag { set;get;}
        /// <summary>
        /// 描述
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }
        /// <summary>
        /// 目标类型： 0、要素，1、节点
        /// </summary>
        public int TargetType { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        [MaxLength(PathLength)]
        public string TypePath { set; get; }
        /// <summary>
        /// 层级
        /// </summary>
        [NotMapped]
        public int Depth
        {
            // Depth is worked out from TypePath on each read and is never stored.
            get
            {
                // Depth is the number of commas in TypePath. For example, "a,b,c" splits into 3
                // parts, so Depth is 2. An empty TypePath gives 1 part and Depth 0, and a null
                // TypePath throws a NullReferenceException. Because Depth is NotMapped, it cannot
                // appear in a LINQ to Entities query. It is computed only after the entity is
                // loaded, so TypePath must be filled in every time a row is saved.
                return TypePath.Split(',').Length - 1;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
    }
}
