/*
 * Saves base64 content either as an attachment described by a DTO or into a given folder, with its
 * extension checked against an allowed list.
 */
using System.Threading.Tasks;

namespace WePlatform.CommonManager.AttachFiles
{
    public interface IAttachFileManager
    {
        Task FileUpload(AttachFileCreateDto input);

        Task FileUpload(string fileInfo, string filePath, string fileName, string fileExt);

        Task FileUpload(string fileInfo, string filePath, string fileName, string fileExt, string allowExt);
    }
}
