/*
 * Maps a scene category to WeBase_SceneCategories as a tree with a string key and creation and
 * modification auditing. Each row points at its parent through ParentNo, and CategoryPath holds a
 * comma-separated path from which the unstored Depth is computed.
 */
using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;

namespace WePlatform.WeBase
{
    [Table("WeBase_SceneCategories")]
    public class SceneCategoryInfo : AuditedEntity<string,User>
    {
        public const int NoLength = 128;
        public const int NameLength = 50;
        public const int PathLength = 500;
        public const int DescLength = 500;
        public const int RemarkLength = 500;

        /// <summary>
        /// ParentNo
        /// </summary>
        [MaxLength(NoLength)]
        public string ParentNo { get; set; }

        /// <summary>
        /// This navigation property loads the parent row from the same table through the ParentNo
        /// foreign key.
        /// </summary>
        [ForeignKey("ParentNo")]
        public SceneCategoryInfo Parent { get; set; }

        /// <summary>
        /// CategoryName
        /// </summary>
        [MaxLength(NameLength)]
        public string CategoryName { get; set; }


        /// <summary>
        /// CategoryPath
        /// </summary>
        [MaxLength(PathLength)]
        public string CategoryPath { get; set; }


        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 深度
        /// </summary>
        [NotMapped]
        public int Depth
        {
            get
            {
                // Depth is the number of commas in the path: "0,A,B" splits into three parts,
                // giving depth 2. A null CategoryPath throws here, so the path must be set before
                // Depth is read.
                return CategoryPath.Split(',').Length - 1;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        [MaxLength(DescLength)]
        public string Description { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        [MaxLength(RemarkLength)]
        public string Remark { get; set; }
    }
}
