/*
 * A console tool that boots the core module on ABP's in-memory repositories and runs the one
 * command named by its first argument. The commands print every setting with its value, print the
 * notification definitions and names or the cache names, hand out record ids of one data kind, or
 * upload files as attachments. Main checks all arguments before the bootstrapper is created, so a
 * bad call prints the usage and returns 1 without starting any module. Each command returns 0 on
 * success, and upload also returns 1 when a file is refused.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using Abp;
using Abp.Configuration;
using Abp.Dependency;
using Abp.Domain.Repositories;
using Abp.Localization;
using Abp.MemoryDb;
using Abp.MemoryDb.Repositories;
using Abp.Modules;
using Abp.Notifications;
using Abp.UI;
using Castle.MicroKernel.Registration;
using WePlatform.BaseInfo;
using WePlatform.CommonManager.AppGuids;
using WePlatform.CommonManager.AttachFiles;
using WePlatform.Configuration;

namespace WePlatform.Example
{
    /// <summary>
    /// The host's part: the core module, with ABP's in-memory database in place of the database
    /// layer that this part of the program does not hold.
    /// </summary>
    [DependsOn(typeof(WePlatformCoreModule), typeof(AbpMemoryDbModule))]
    public class WePlatformExampleModule : AbpModule
    {
        public override void Initialize()
        {
            // Registering the open generic type makes every IRepository<T> that a service asks for
            // resolve to MemoryRepository<T>, with a new repository object for each resolution.
            IocManager.IocContainer.Register(Component.For(typeof(IRepository<>)).ImplementedBy(typeof(MemoryRepository<>)).LifestyleTransient());
        }
    }

    public static class Program
    {
        private const string Usage = "usage: settings | notifications | caches | nextid <DataLibType> [count] | upload <table> <column> <key> <file>...";

        public static int Main(string[] args)
        {
            // With no arguments this is null, which matches no command, so the call falls through
            // to the usage text.
            var command = args.FirstOrDefault();
            var count = 1;
            DataLibType type = default;
            // && binds tighter than ||, so each command groups with its own checks. For nextid,
            // "EngineModel" and "1013" both pass, because Enum.TryParse also takes numbers, while
            // "5" parses but fails IsDefined. With only two arguments count stays 1, and a third
            // argument overwrites it. Upload needs a table, a column, a key and at least one file.
            var valid = command == "settings" || command == "notifications" || command == "caches"
                        || command == "nextid" && args.Length <= 3 && args.Length >= 2 && Enum.TryParse(args[1], out type) && Enum.IsDefined(type)
                                               && (args.Length == 2 || int.TryParse(args[2], out count))
                        || command == "upload" && args.Length >= 5;
            if (!valid)
            {
                Console.WriteLine(Usage);
                return 1;
            }

            // The using block disposes the bootstrapper, and so shuts the modules down, on every
            // return path inside it.
            using (var bootstrapper = AbpBootstrapper.Create<WePlatformExampleModule>())
            {
                // Nothing can be resolved before this runs. It also runs each module's
                // PostInitialize, which loads the record-id counters that nextid depends on.
                bootstrapper.Initialize();
                var ioc = bootstrapper.IocManager;
                switch (command)
                {
                    case "settings":
                        // Each definition's value is printed as the setting manager resolves it
                        // for the current session.
                        var settingManager = ioc.Resolve<ISettingManager>();
                        foreach (var definition in ioc.Resolve<ISettingDefinitionManager>().GetAllSettingDefinitions())
                        {
                            Console.WriteLine($"{definition.Name} = {settingManager.GetSettingValue(definition.Name)}");
                        }
                        return 0;
                    case "notifications":
                        foreach (var definition in ioc.Resolve<INotificationDefinitionManager>().GetAll())
                        {
                            // DisplayName is a localizable string, so it needs a localization
                            // context to become text.
                            Console.WriteLine($"{definition.Name}: {definition.DisplayName.Localize(ioc.Resolve<ILocalizationContext>())}");
                        }
                        foreach (var item in IwbNotificationName.GetNameList())
                        {
                            Console.WriteLine($"{item.Value} - {item.Text}");
                        }
                        return 0;
                    case "caches":
                        // The list's first item has an empty value and stands for all caches, and
                        // then one item follows for each cache name.
                        foreach (var item in IwbCacheNames.GetCacheList())
                        {
                            Console.WriteLine($"{item.Value} - {item.Text}");
                        }
                        return 0;
                    case "nextid":
                        // Each call takes the next number of that kind's counter, so count calls
                        // print count consecutive ids.
                        var appGuidManager = ioc.Resolve<IAppGuidManager>();
                        for (var i = 0; i < count; i++)
                        {
                            Console.WriteLine(appGuidManager.GetNextRecordId(type));
                        }
                        // RecordIdManager writes its counters back only from its timer: wait for one save.
                        var interval = decimal.Parse(ConfigurationManager.AppSettings["WePlatform.RecordId.TimerInterval"] ?? "1");
                        // The setting is read as minutes, so the default of 1 waits 61 s and 0.5
                        // waits 31 s. The extra second lets the wait end after the timer's tick
                        // rather than at it. Note that the parse follows the current culture's
                        // decimal separator.
                        Thread.Sleep(TimeSpan.FromMinutes((double)interval) + TimeSpan.FromSeconds(1));
                        return 0;
                    default:
                        // Only upload can reach this branch, since the validity check ruled out
                        // every other value. Arguments 1 to 3 are the table, the column and the
                        // key, and the rest are file paths.
                        return Upload(ioc, args[1], args[2], args[3], args.Skip(4));
                }
            }
        }

        /// <summary>
        /// The files are uploaded in order, and the row the manager wrote is printed after each
        /// one. The manager keeps one row per table, column and key and updates it on a re-upload,
        /// so several files under one key leave a single row, and each line shows the file just
        /// uploaded.
        /// </summary>
        private static int Upload(IIocManager ioc, string table, string column, string key, IEnumerable<string> files)
        {
            var attachFileManager = ioc.Resolve<IAttachFileManager>();
            var repository = ioc.Resolve<IRepository<SysAttachFile>>();
            foreach (var file in files)
            {
                // The extension loses its dot, so "plan.v2.txt" gives the name "plan.v2" and the
                // extension "txt", and a file with no extension gives "".
                var input = new AttachFileCreateDto(table, column, key, Convert.ToBase64String(File.ReadAllBytes(file)),
                    Path.GetFileNameWithoutExtension(file), Path.GetExtension(file).TrimStart('.'));
                try
                {
                    // GetAwaiter().GetResult() blocks and rethrows the task's own exception rather
                    // than an AggregateException, which lets the catch below match
                    // UserFriendlyException.
                    attachFileManager.FileUpload(input).GetAwaiter().GetResult();
                }
                catch (UserFriendlyException ex)
                {
                    Console.WriteLine(ex.Message);
                    // The command stops at the first refused file, and the files uploaded before
                    // it stay stored.
                    return 1;
                }
                // The lookup uses the same three values that the manager uses to find its row, so
                // this finds the row just inserted or updated.
                var row = repository.FirstOrDefault(a => a.SourceKey == key && a.TableName == table && a.ColumnName == column);
                Console.WriteLine($"#{row.Id} {row.TableName}/{row.ColumnName}/{row.SourceKey}: {row.FileName}.{row.FileExt} at {row.FilePath}");
            }
            return 0;
        }
    }
}
