using Abp.Domain.Entities.Auditing;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using WePlatform.Authorization.Users;
using WePlatform.WeBase;
using WePlatform.WeModel;

namespace WePlatform.WeLib
{
    /// <summary>
    /// 典型案例套件
    /// </summary>
    [Table("WeLib_Packages")]
    public class PackageInfo : FullAuditedEntity<string, User>
    {
        /// <summary>
        /// 名称长度
        /// </summary>
        public const int NameLength = 50;
        /// <summary>
        /// 总规划长度
        /// </summary>
        public const int MasterPlannerLength = 50;
        /// <summary>
        /// 规划长度
        /// </summary>
        public const int PlannerLength = 500;
        /// <summary>
        /// 流信息长度
        /// </summary>
        public const int FlowInfoLength = int.MaxValue;
        /// <summary>
        /// 内容信息长度
        /// </summary>
        public const int ContentInfoLength = int.MaxValue;
        /// <summary>
        /// 变量长度
        /// </summary>
        public const int VariableLength = 500;
        /// <summary>
        /// 角色长度
        /// </summary>
        public const int RoleNoLength = 500;
        /// <summary>
        /// 描述长度
        /// </summary>
        public const int DescLength = 2000;
        /// <summary>
        /// 备注长度
        /// </summary>
        public const int RemarkLength = int.MaxValue;
        /// <summary>
        /// 案例名称
        /// </summary>
        [MaxLength(NameLength)]
        public string PackageName { get; set; }
        /// <summary>
        /// 场景分类编号
        /// </summary>
        [MaxLength(128)]
        public string SceneCategory { get; set; }
        /// <summary>
        /// 场景分类
        /// </summary>
        [ForeignKey(nameof(SceneCategory))]
        public SceneCategoryInfo SceneCategoryInfo { get; set; }
        /// <summary>
        /// 场景分类名称
        /// </summary>
        [NotMapped]
        public string SceneCategoryName => SceneCategoryInfo?.CategoryName;
        /// <summary>
        /// 引擎模块编号
        /// </summary>
        [MaxLength(20)]
        public string EngineModelNo { get; set; }
        /// <summary>
        /// 评估角色编号
        /// </summary>
        [MaxLength(500)]
        public string AssessRoleNos { get; set; }
        /// <summary>
        /// 评估角色名称
        /// </summary>
        [MaxLength(500)]
        public string AssessRoleNames { get; set; }
        /// <summary>
        /// 是否自动评估
        /// </summary>
        public bool AssessAuto { get; set; }

        /// <summary>
        /// 引擎模块
        /// </summary>
        [ForeignKey(nameof(EngineModelNo))]
        public EngineModelInfo EngineModelInfo { get; set; }
        /// <summary>
        /// 评估模型编号
        /// </summary>
        [MaxLength(20)]
        public string EvalModelNo { get; set; }
        /// <summary>
        /// 评估模型
        /// </summary>
        [ForeignKey(nameof(EvalModelNo))]
        public EvalModelInfo EvalModelInfo { get; set; }
        /// <summary>
        /// 总规划
        /// </summary>
        [MaxLength(MasterPlannerLength)]
        public string MasterPlanner { get; set; }
        /// <summary>
        /// 规划
        /// </summary>
        [MaxLength(PlannerLength)]
        public string Planner { get; set; }
        /// <summary>
        /// 内容信息
        /// </summary>
        [MaxLength(ContentInfoLength)]
        public string ContentInfo { get; set; }
        /// <summary>
        /// 流状态
        /// </summary>
        public int PackageState { get; set; }
        /// <summary>
        /// 变量
        /// </summary>
        [MaxLength(VariableLength)]
        public string Variable { get; set; }
        /// <summary>
        /// 流信息
        /// </summary>
        [MaxLength(FlowInfoLength)]
        public string FlowInfo { get; set; }
        /// <summary>
        /// 扩展组件信息，自动生成数据
        /// </summary>
        [MaxLength(ContentInfoLength)]
        public string ComponentInfo { get; set; }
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
