// Stand-in for the system entity bases of IwbZero (the maker's framework, not to be had):
// the attachment, state and help tables, with the fields that the core maps onto them.
using System.ComponentModel.DataAnnotations;
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace IwbZero.BaseSysInfo
{
    public abstract class IwbSysAttachFile<TUser> : CreationAuditedEntity<int, TUser> where TUser : IEntity<long>
    {
        [StringLength(32)]
        public string AttachNo { get; set; }

        [StringLength(50)]
        public string TableName { get; set; }

        [StringLength(50)]
        public string ColumnName { get; set; }

        [StringLength(50)]
        public string SourceKey { get; set; }

        [StringLength(50)]
        public string FileTitle { get; set; }

        [StringLength(50)]
        public string FileName { get; set; }

        [StringLength(500)]
        public string FilePath { get; set; }

        [StringLength(20)]
        public string FileType { get; set; }

        [StringLength(10)]
        public string FileExt { get; set; }

        [StringLength(500)]
        public string Description { get; set; }
    }

    public abstract class IwbSysState<TUser> : CreationAuditedEntity<int, TUser> where TUser : IEntity<long>
    {
    }

    public abstract class IwbSysHelp<TUser> : CreationAuditedEntity<int, TUser> where TUser : IEntity<long>
    {
    }
}

namespace IwbZero.Authorization.Base.SystemInfo
{
    public abstract class IwbSysFunction<TUser> : CreationAuditedEntity<int, TUser> where TUser : IEntity<long>
    {
    }
}
