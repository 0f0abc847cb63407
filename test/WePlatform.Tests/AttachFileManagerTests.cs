/*
 * Tests of IAttachFileManager on the shared fixture. A DTO upload writes the decoded content under
 * /Download/<table>/<column>/ and keeps one row per source key, which a re-upload updates.
 * Extensions are checked against the DTO's own list, or else against the configured txt,png. The
 * string overloads write into a folder relative to the base directory. A path that leaves that
 * directory is refused before any folder is made.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Abp.Domain.Repositories;
using Abp.UI;
using WePlatform.BaseInfo;
using WePlatform.CommonManager.AttachFiles;
using Xunit;

namespace WePlatform.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another and gives them the same fixture,
    /// so the in-memory rows, the settings and the files are shared across these tests.
    /// </summary>
    [Collection("WePlatform")]
    public class AttachFileManagerTests
    {
        private const string Table = "WeLib_Scenes";
        private const string Column = "Picture";

        private readonly WePlatformFixture _fixture;
        private readonly IAttachFileManager _attachFileManager;

        public AttachFileManagerTests(WePlatformFixture fixture)
        {
            _fixture = fixture;
            _attachFileManager = fixture.Resolve<IAttachFileManager>();
        }

        /// <summary>
        /// The manager decodes base64 to bytes, so UTF-8 text written here can be compared with
        /// Saved's text.
        /// </summary>
        private static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The path is appended as it stands, so a row's FilePath such as
        /// "/Download/WeLib_Scenes/Picture/plan-…" is read from under the base directory.
        /// </summary>
        private static string Saved(string path)
        {
            return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + path);
        }

        [Fact]
        public async Task UploadWritesTheFileThenInsertsAndUpdatesOneRow()
        {
            var repository = _fixture.Resolve<IRepository<SysAttachFile>>();
            await _attachFileManager.FileUpload(new AttachFileCreateDto(Table, Column, "K1", Base64("plan"), "plan", "txt"));
            // Each test uses its own source key (K1, K2), so Single cannot meet rows left behind
            // by another test.
            var row = repository.Single(a => a.SourceKey == "K1");
            Assert.StartsWith("/Download/WeLib_Scenes/Picture/plan-", row.FilePath);
            Assert.Equal("plan", Saved(row.FilePath));
            var id = row.Id;

            // This is the same table, column and key with a new name and extension: the row keeps
            // its id, takes the new values, and its new FilePath holds the new content.
            await _attachFileManager.FileUpload(new AttachFileCreateDto(Table, Column, "K1", Base64("map"), "map", "png"));
            row = repository.Single(a => a.SourceKey == "K1");
            Assert.Equal(id, row.Id);
            Assert.Equal("map", row.FileName);
            Assert.Equal("png", row.FileExt);
            Assert.Equal("map", Saved(row.FilePath));
        }

        [Fact]
        public async Task ExtensionIsCheckedAgainstTheDtoListElseTheConfiguredOne()
        {
            // exe is not in the configured list, and the message names the refused file and lists
            // the allowed extensions.
            var refused = await Assert.ThrowsAsync<UserFriendlyException>(() =>
                _attachFileManager.FileUpload(new AttachFileCreateDto(Table, Column, "K2", Base64("x"), "run", "exe")));
            Assert.Equal("文件 run.exe 的类型不允许上传，允许的扩展名：txt,png", refused.Message);

            // The DTO's last argument replaces the configured list: sql, which is not configured,
            // passes, and txt, which is configured, is refused.
            await _attachFileManager.FileUpload(new AttachFileCreateDto(Table, Column, "K2", Base64("x"), "query", "sql", "sql"));
            refused = await Assert.ThrowsAsync<UserFriendlyException>(() =>
                _attachFileManager.FileUpload(new AttachFileCreateDto(Table, Column, "K2", Base64("x"), "plan", "txt", "sql")));
            Assert.Equal("文件 plan.txt 的类型不允许上传，允许的扩展名：sql", refused.Message);
        }

        [Fact]
        public async Task StringOverloadsCheckTheConfiguredOrTheGivenList()
        {
            // With no list given, the configured one applies: txt is written to Download/plain
            // under the base directory, and sql is refused.
            await _attachFileManager.FileUpload(Base64("a"), "Download/plain", "a", "txt");
            Assert.Equal("a", Saved("/Download/plain/a.txt"));
            await Assert.ThrowsAsync<UserFriendlyException>(() => _attachFileManager.FileUpload(Base64("a"), "Download/plain", "a", "sql"));

            await _attachFileManager.FileUpload(Base64("b"), "Download/plain", "b", "sql", "sql");
            Assert.Equal("b", Saved("/Download/plain/b.sql"));
            await Assert.ThrowsAsync<UserFriendlyException>(() => _attachFileManager.FileUpload(Base64("b"), "Download/plain", "b", "txt", "sql"));
            // An empty list does not refuse png. png is also configured, so this test leaves open
            // whether "" falls back to the configured list or allows every extension.
            await _attachFileManager.FileUpload(Base64("c"), "Download/plain", "c", "png", "");
            Assert.Equal("c", Saved("/Download/plain/c.png"));
        }

        [Fact]
        public async Task PathOutsideTheBaseDirectoryIsRefused()
        {
            // "../../outside" resolves above the base directory, so the upload is refused with the
            // message "FileUploadException".
            var refused = await Assert.ThrowsAsync<UserFriendlyException>(() =>
                _attachFileManager.FileUpload(Base64("x"), "../../outside", "x", "txt"));
            Assert.Equal("FileUploadException", refused.Message);
            // This checks that the refusal comes before any directory is created, not just before
            // the file is written.
            Assert.False(Directory.Exists(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "../../outside")));
        }
    }
}
