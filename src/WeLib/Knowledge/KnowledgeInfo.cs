using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeLib.Knowledge
{
    /// <summary>
    /// 知识
    /// </summary>
    [Table("WeLib_Knowledges")]
    public class KnowledgeInfo: FullAuditedEntity<string,User>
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
        /// 名称
        /// </summary>
        [MaxLength(NameLength)]
        public  string Name { get; set; }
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
    }
}
