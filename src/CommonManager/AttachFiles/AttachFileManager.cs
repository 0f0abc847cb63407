/*
 * Decodes base64 uploads into files under the application base directory after an extension check.
 * For DTO uploads it also keeps one SysAttachFile row per SourceKey, TableName and ColumnName.
 * Each FileUpload overload runs IsValidFileType and then Base64ToFile. Base64ToFile reports
 * failure as an error@ string, which the caller turns into a UserFriendlyException. Only the DTO
 * overload touches the repository. The SYSTEMUPLOADFILEEXT setting supplies the default extension
 * list and SYSTEMDOWNLOADPATH the default folder.
 */
using Abp.Auditing;
using Abp.AutoMapper;
using Abp.Configuration;
using Abp.Dependency;
using Abp.Domain.Repositories;
using Abp.Localization;
using Abp.Localization.Sources;
using Abp.ObjectMapping;
using Abp.Runtime.Session;
using Abp.UI;
using IwbZero.BaseSysInfo;
using IwbZero.ToolCommon.LogHelpers;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web.WebPages;
using WePlatform.BaseInfo;

namespace WePlatform.CommonManager.AttachFiles
{
    public class AttachFileManager : IAttachFileManager,ISingletonDependency
    {
        public AttachFileManager(ISettingManager settingManager, IRepository<SysAttachFile> repository)
        {
            SettingManager = settingManager;
            Repository = repository;
            ObjectMapper = SingletonDependency<AutoMapperObjectMapper>.Instance;
        }

        private ISettingManager SettingManager { get; }

        private IRepository<SysAttachFile> Repository { get; }

        private IObjectMapper ObjectMapper { get; }

        /// <summary>
        /// 附件上传（保存文件到服务端，保存附件信息到数据库）
        /// </summary>
        /// <returns></returns>
        [DisableAuditing]
        public async Task FileUpload(AttachFileCreateDto input)
        {
            if (await IsValidFileType(input))
            {
                // The default folder is the download-path setting plus table and column: setting
                // Files, table Order and column Photo give Files/Order/Photo, saved under
                // /Files/Order/Photo/. The file name also gets a yyMMddHHmmssfff suffix, so repeat
                // uploads do not overwrite each other.
                var uploadPath = string.IsNullOrEmpty(input.FilePath)
                    ? (SettingManager.GetSettingValue("SYSTEMDOWNLOADPATH") + "/" + input.TableName + "/" +input.ColumnName )
                    : input.FilePath;
                //保存文件
                var retVal = Base64ToFile(input.FileInfo, $"{input.FileName}-{DateTime.Now:yyMMddHHmmssfff}",
                    input.FileExt, uploadPath);
                // Every error string is error@FileUploadException, so the second split part is
                // that key.
                if (retVal.StartsWith("error@"))
                {
                    throw new UserFriendlyException(retVal.Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                }

                // Set before mapping, so a new row stores the saved relative path rather than the
                // requested folder.
                input.FilePath = retVal;

                // Re-uploading for the same key triple updates the existing row, and the earlier
                // file stays on disk under its timestamped name.
                var entity = await Repository.FirstOrDefaultAsync(a=>a.SourceKey==input.SourceKey && a.TableName==input.TableName && a.ColumnName==input.ColumnName);
                if (entity==null)
                {
                    entity = ObjectMapper.Map<SysAttachFile>(input);
                    await Repository.InsertAsync(entity);
                }
                else
                {
                    // Only name, title, extension, path and type are copied; Description and
                    // AttachNo keep their stored values.
                    entity.FileExt = input.FileExt;
                    entity.FileName = input.FileName;
                    entity.FileTitle = input.FileTitle;
                    entity.FilePath = retVal;
                    entity.FileType = input.FileType;
                    await Repository.UpdateAsync(entity);
                }
            }
            else
            {
                // Reports the same list the check used: the DTO's AllowExt if given, otherwise the
                // system setting.
                var lcExts = string.IsNullOrEmpty(input.AllowExt)
                    ? await SettingManager.GetSettingValueAsync("SYSTEMUPLOADFILEEXT")
                    : input.AllowExt;//从SysConfig中加载允许上传的文件扩展名列表

                throw new UserFriendlyException(L("FileUploadFileTypeInvalidFormatter", input.FileName + "." + input.FileExt, lcExts));
            }
        }

        /// <summary>
        /// 附件上传（保存文件到服务端）
        /// </summary>
        /// <param name="fileInfo">base64编码Base64String</param>
        /// <param name="filePath">传数据要保存的目录的相对路径,"/"分隔的多层次目录</param>
        /// <param name="fileName">要保存的文件的名称（不含后缀名）</param>
        /// <param name="fileExt">要保存的文件的后缀名</param>
        [DisableAuditing]
        public async Task FileUpload(string fileInfo, string filePath, string fileName, string fileExt)
        {
            // checkAll with no explicit list validates against the system setting alone.
            if (await IsValidFileType(fileExt, checkAll:true))
            {
                // No timestamp is added here, so a second upload with the same name and extension
                // replaces the first file. A null name produces a file named only by its
                // extension.
                var retVal = Base64ToFile(fileInfo, fileName ?? "", fileExt, filePath);

                if (retVal.StartsWith("error@"))
                {
                    throw new UserFriendlyException(retVal.Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                }
                LogHelper.LogInfo(this, "文件保存路径：" + retVal);
            }
            else
            {
                var lcExts = await SettingManager.GetSettingValueAsync("SYSTEMUPLOADFILEEXT");//从SysConfig中加载允许上传的文件扩展名列表

                throw new UserFriendlyException(L("FileUploadFileTypeInvalidFormatter", fileName + "." + fileExt, lcExts));
            }
        }
        
        /// <summary>
        /// 附件上传（保存文件到服务端）
        /// </summary>
        /// <param name="fileInfo">base64编码Base64String</param>
        /// <param name="filePath">传数据要保存的目录的相对路径,"/"分隔的多层次目录</param>
        /// <param name="fileName">要保存的文件的名称（不含后缀名）</param>
        /// <param name="fileExt">要保存的文件的后缀名</param>
        /// <param name="allowExt">允许文件后缀列表：.scf，.tmp；supportFile=sql，mmark，inq</param>
        [DisableAuditing]
        public async Task FileUpload(string fileInfo, string filePath, string fileName, string fileExt, string allowExt)
        {
            // An explicit allowExt is used on its own; only an empty one falls back to the system
            // list.
            var procFileCheck = allowExt.IsEmpty();
            if (await IsValidFileType(fileExt, allowExt, false, procFileCheck))
            {
                var retVal = Base64ToFile(fileInfo, fileName ?? "", fileExt, filePath);

                if (retVal.StartsWith("error@"))
                {
                    throw new UserFriendlyException(retVal.Split(new[] { '@' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                }
                LogHelper.LogInfo(this, "文件保存路径：" + retVal);
            }
            else
            {
                allowExt = allowExt.IsEmpty() ? await SettingManager.GetSettingValueAsync("SYSTEMUPLOADFILEEXT") : allowExt; //从SysConfig中加载允许上传的文件扩展名列表

                throw new UserFriendlyException(L("FileUploadFileTypeInvalidFormatter", fileName + "." + fileExt, allowExt));
            }
        }

        private async Task<bool> IsValidFileType(AttachFileCreateDto input)
        {
            return await IsValidFileType(input.FileExt, input.AllowExt, checkAll: string.IsNullOrEmpty(input.AllowExt));
        }


        /// <summary>
        /// 检查上传附件类型是否合法
        /// </summary>
        /// <param name="fileName">文件名（FileName.FileExt）</param>
        /// <param name="allowExts">允许的文件扩展名，如：.scf，.tmp，；supportFile=sql，mmark，inq</param>
        /// <param name="isName">传入的是完整文件名，需先取扩展名</param>
        /// <param name="checkAll">同时使用系统配置中允许的扩展名</param>
        /// <returns></returns>
        private async Task<bool> IsValidFileType(string fileName, string allowExts = null, bool isName = false, bool checkAll = false)
        {
            var ext = isName ? GetFileExt(fileName) : fileName;
            // With checkAll the lists are joined by a comma: null plus a setting of jpg,png gives
            // ,jpg,png, and the split drops the empty entry. If both the list and the setting are
            // empty, the text is a lone comma and every extension is rejected.
            allowExts = checkAll ? allowExts + "," +
                        await SettingManager.GetSettingValueAsync("SYSTEMUPLOADFILEEXT") : allowExts;

            // Reached only without checkAll: having no list at all accepts any extension.
            if (string.IsNullOrEmpty(allowExts))
            {
                return true;
            }
            foreach (var ex in allowExts.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Case-insensitive exact match, so entries must match how the extension arrives,
                // with or without a dot. An entry with a leading space never matches.
                if (ext.ToLower() == ex.ToLower())
                {
                    return true;
                }
            }
            LogHelper.LogError(this, "上传的文件非法:" + fileName);
            return false;
        }

        /// <summary>
        /// 获取扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetFileExt(string fileName)
        {
            // Returns the text after the last dot, lowercased: report.v2.PDF gives pdf. With no
            // dot, LastIndexOf is -1 and the whole name is returned.
            return fileName.Substring(fileName.LastIndexOf(".", StringComparison.Ordinal) + 1, fileName.Length - fileName.LastIndexOf(".", StringComparison.Ordinal) - 1).ToLower();
        }

        /// <summary>
        /// base64文件信息写入文件
        /// </summary>
        /// <param name="base64Str">base64编码string</param>
        /// <param name="fileName">要保存的文件的名称（不含后缀名）</param>
        /// <param name="fileExt">要保存的文件的后缀名</param>
        /// <param name="filePath">传数据要保存的目录的相对路径,"/"分隔的多层次目录</param>
        private string Base64ToFile(string base64Str, string fileName, string fileExt, string filePath)
        {
            // Every failure path appends FileUploadException to this prefix.
            var retVal = "error@";
            try
            {
                fileName = fileName + "." + fileExt;
                // Normalizes the path to a leading and trailing slash: a/b becomes /a/b/.
                filePath = filePath.StartsWith("/") ? filePath : "/" + filePath;
                filePath = filePath.EndsWith("/") ? filePath : filePath + "/";
                var path = AppDomain.CurrentDomain.BaseDirectory + filePath;
                // Both the folder and the final file path are resolved and must stay inside the
                // base directory, so .. segments in either part cannot write elsewhere. For
                // example, filePath ../x is rejected.
                if (!IsUnderBaseDirectory(path) || !IsUnderBaseDirectory(path + fileName))
                {
                    LogHelper.LogError(this, "上传的文件路径非法:" + filePath + fileName);
                    return retVal + "FileUploadException";
                }
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // Decoding happens before the stream opens, so invalid base64 throws a
                // FormatException into the catch without creating or truncating a file.
                var fileBuffer = Convert.FromBase64String(base64Str);
                // FileMode.Create replaces any existing file of the same name.
                using (var fs = new FileStream(path + fileName, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(fileBuffer, 0, fileBuffer.Length);
                    fs.Close();
                }
                // Returns the web-style relative path, not the absolute disk path.
                retVal = filePath + fileName;
            }
            catch (Exception ex)
            {
                LogHelper.LogError(this, ex);
                retVal += "FileUploadException";
            }

            return retVal;
        }

        private static bool IsUnderBaseDirectory(string path)
        {
            var basePath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
            // A trailing separator stops a sibling such as app2 from passing as a child of app.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private string L(string name, params object[] args)
        {
            // Messages come from the IwbZero localization source, formatted with args; the
            // invalid-type message receives the file name and the allowed list.
            return LocalizationHelper.GetSource("IwbZero").GetString(name, args);
        }
    }
}
