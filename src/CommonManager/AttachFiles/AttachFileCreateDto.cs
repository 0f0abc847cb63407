/*
 * Carries one attachment upload: the table, column and source key it belongs to, the base64
 * content in FileInfo, the name and extension, and an optional extension allow-list. AutoMapTo
 * lets it be mapped onto SysAttachFile, and Ignore keeps AllowExt out of that mapping.
 * AttachFileManager builds FilePath from the table and column when it is empty. It then overwrites
 * FilePath with the saved path before mapping.
 */
using System.ComponentModel.DataAnnotations;
using Abp.AutoMapper;
using AutoMapper;
using AutoMapper.Configuration.Annotations;
using WePlatform.BaseInfo;

namespace WePlatform.CommonManager.AttachFiles
{
    [AutoMapTo(typeof(SysAttachFile))]
    public class AttachFileCreateDto
    {
        /// <summary>
        /// Sets only the ownership keys; content, name and extension must be filled in before
        /// upload.
        /// </summary>
        public AttachFileCreateDto(string tableName, string columnName, string sourceKey)
        {
            TableName = tableName;
            ColumnName = columnName;
            SourceKey = sourceKey;
        }

        /// <summary>
        /// Leaving allowExt null makes the upload check against the system-configured extension
        /// list instead.
        /// </summary>
        public AttachFileCreateDto(string tableName,string columnName,string sourceKey, string fileInfo,string fileName,string fileExt,string allowExt=null):this(tableName,columnName,sourceKey)
        {
            FileInfo = fileInfo;
            FileName = fileName;
            FileExt = fileExt;
            AllowExt = allowExt;
        }

        /// <summary>
        /// Leaves every property null, so FilePath and AllowExt fall back to their defaults in
        /// AttachFileManager.
        /// </summary>
        public AttachFileCreateDto()
        {

        }
        /// <summary>
        /// 里的UID
        /// </summary>
        [StringLength(32)]
        public string AttachNo { get; set; }
        /// <summary>
        /// 表名
        /// </summary>
        [StringLength(50)]
        public string TableName { get; set; }
        /// <summary>
        /// 列名
        /// </summary>
        [StringLength(50)]
        public string ColumnName { get; set; }
        /// <summary>
        /// 数据ID
        /// </summary>
        [StringLength(50)]
        public string SourceKey { get; set; }
        /// <summary>
        /// 附件标题
        /// </summary>
        [StringLength(50)]
        public string FileTitle { get; set; }
        /// <summary>
        /// 附件文件名
        /// </summary>
        [StringLength(50)]
        public string FileName { get; set; }
        /// <summary>
        /// 附件路径
        /// </summary>
        [StringLength(500)]
        public string FilePath { get; set; }
        /// <summary>
        /// 附件Type
        /// </summary>
        [StringLength(20)]
        public string FileType { get; set; }
        /// <summary>
        /// 附件扩展名
        /// </summary>
        [StringLength(10)]
        public string FileExt { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        [StringLength(500)]
        public string Description { get; set; }

        /// <summary>
        /// base64
        /// </summary>
        public string FileInfo { get; set; }

        /// <summary>
        /// 允许的文件扩展名，如：.scf，.tmp，；supportFile=sql，mmark，inq
        /// </summary>
        [Ignore]
        public string AllowExt { get; set; }
    }
}
