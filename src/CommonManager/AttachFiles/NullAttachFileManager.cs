/*
 * Provides an IAttachFileManager that does nothing. Each FileUpload overload returns a completed
 * task without checking the extension, writing a file or saving a row, so callers never see an
 * upload error from it.
 */
using System.Threading.Tasks;

namespace WePlatform.CommonManager.AttachFiles
{
    public sealed class NullAttachFileManager : IAttachFileManager
    {
        public static NullAttachFileManager Instance { get; } = new NullAttachFileManager();

        public NullAttachFileManager() { }

        public Task FileUpload(AttachFileCreateDto input)
        {
            return Task.CompletedTask;
        }

        public Task FileUpload(string fileInfo, string filePath, string fileName, string fileExt)
        {
            return Task.CompletedTask;
        }

        public Task FileUpload(string fileInfo, string filePath, string fileName, string fileExt, string allowExt)
        {
            return Task.CompletedTask;
        }
    }
}
