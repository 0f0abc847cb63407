/*
 * Hands out integer counters per AppGuidType from an in-memory dictionary and writes them back to
 * Resources/Guids.iwbx on a timer. LoadDictionary must run before GetNextRecordId: it parses the
 * file, fills the dictionary and starts the timer. GetNextRecordId advances a counter under
 * SyncRoot and sets HasChanged. Save checks that flag and clears it while it snapshots every
 * counter. Counters issued since the last save exist only in memory until the next tick.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Timers;
using System.Xml;
using IwbZero.ToolCommon.LogHelpers;
using IwbZero.ToolCommon.StringModel;
using System.Configuration;
using Abp.UI;
using WePlatform.BaseInfo;
using WePlatform.CommonManager.Sqls;

namespace WePlatform.CommonManager.AppGuids
{
    /// <summary>
    /// 新版RecordId管理实体类
    /// </summary>
    public class RecordId
    {
        /// <summary>
        /// RecordId类型
        /// </summary>
        public AppGuidType IdType { get; set; }

        /// <summary>
        /// 递增值
        /// </summary>
        public int Step { get; set; }

        /// <summary>
        /// 上一个值
        /// </summary>
        public int LastId { get; set; }

        /// <summary>
        /// 上次取值时间
        /// </summary>
        public DateTime LastDate { get; set; }
        
        /// <summary>
        /// 获取下一个RecordId
        /// </summary>
        /// <returns></returns>
        public int GetNextId()
        {
            // Returns the stored value and then advances it. With LastId 100 and Step 1, this
            // returns 100 and leaves 101 for the next call. A Step of 0 returns the same value
            // every time.
            var retVal = LastId;
            LastId = LastId + Step;
            LastDate = DateTime.Now;
            return retVal;
        }
    }

    /// <summary>
    /// RecordId管理类（单例对象）
    /// </summary>
    public static class RecordIdManager
    {
        static RecordIdManager()
        {
            // The interval is in minutes. A missing key gives 1, so the file is saved every 60000
            // ms.
            var strInterval = ConfigurationManager.AppSettings["WePlatform.RecordId.TimerInterval"];
            Interval = strInterval == null ? 1 : StringHelper.ValD(strInterval);
            // Starts dirty, so the first timer tick writes the file even if no ID has been taken.
            HasChanged = true;
        }

        /// <summary>
        /// RecordId文件全路径名
        /// </summary>
        private static string FileName => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources/", "Guids.iwbx");

        private static readonly decimal Interval;
        private static bool HasChanged;
        private static readonly object SyncRoot = new object();
        
        /// <summary>
        /// Record索引字典
        /// </summary>
        private static ConcurrentDictionary<AppGuidType, RecordId> RecordIdDictionary { get; set; }

        /// <summary>
        /// 获取下一个值（会对数据文件进行修改）
        /// </summary>
        /// <param name="type">Record类型</param>
        /// <returns>下一个值</returns>
        public static int GetNextRecordId(AppGuidType type)
        {
            // The lock makes read-and-advance on a RecordId atomic. The concurrent dictionary
            // alone would not stop two threads getting the same LastId. HasChanged is set even
            // when the type is not found.
            lock (SyncRoot)
            {
                HasChanged = true;
                RecordId retVal;
                if (RecordIdDictionary.TryGetValue(type,out retVal))
                {
                    return retVal.GetNextId();
                }
            }
            throw new UserFriendlyException("获取下一记录ID失败！");
        }

        /// <summary>
        /// 从RecordId文件读取数据
        /// </summary>
        public static void LoadDictionary()
        {
            // Checked before the dictionary is replaced, so a missing file leaves any previously
            // loaded counters in place.
            if (!File.Exists(FileName)) throw new Exception("未查询到Guid文件，请检查配置！");
            RecordIdDictionary = new ConcurrentDictionary<AppGuidType, RecordId>();
            var doc = new XmlDocument();
            try
            {
                doc.Load(FileName);
                // The root is taken as the document's last child, which skips a leading XML
                // declaration.
                var root = doc.LastChild;
                if (root != null && root.HasChildNodes)
                {
                    foreach (XmlNode item in root.ChildNodes)
                    {
                        // Missing attributes are converted from empty strings rather than skipped.
                        var recordId = new RecordId
                        {
                            IdType = (item.Attributes?["type"] != null ? item.Attributes["type"].Value : "").GetEnumByName<AppGuidType>(),
                            Step = (item.Attributes?["step"] != null ? item.Attributes["step"].Value : "").ValI(),
                            LastId = (item.Attributes?["last-id"] != null ? item.Attributes["last-id"].Value : "").ValI(),
                            LastDate = (item.Attributes?["last-date"] != null ? item.Attributes["last-date"].Value : "").StrToDt()
                        };
                        // When a type appears twice, the first entry wins and later ones are
                        // dropped.
                        if (!RecordIdDictionary.ContainsKey(recordId.IdType))
                        {
                            RecordIdDictionary.TryAdd(recordId.IdType, recordId);
                        }
                    }
                }
                //初始化保存文件定时器
                ExecuteTimer();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(typeof(RecordIdManager), ex);
                // A parse or timer failure is logged and rethrown with its message, and the
                // dictionary may be left partly filled.
                throw new Exception("Guid文件解析失败，请检查配置！（" + ex.Message + "）");
            }
        }
        
        /// <summary>
        /// 保存定时器
        /// </summary>
        private static void ExecuteTimer()
        {
            // Reloading disposes the previous timer, so only one timer saves the file.
            if (Timer != null)
            {
                Timer.Stop();
                Timer.Close();
                Timer = null;
            }
            Timer = new Timer(Convert.ToDouble(Interval * 60 * 1000))
            {
                Enabled = true,
                AutoReset = true
            };
            // Elapsed fires on a thread-pool thread, concurrently with ID requests, which is why
            // Save takes SyncRoot.
            Timer.Elapsed += Save;
            Timer.Start();
            LogHelper.LogDebug(typeof(RecordIdManager),"GUID保存定时器已执行");
        }

        private static System.Timers.Timer Timer;

        /// <summary>
        /// 文件保存方法（其他程序不宜访问）
        /// </summary>
        private static void Save(object source, ElapsedEventArgs ev)
        {
            // Nothing is written when no ID was issued since the last successful save.
            if (!HasChanged) return;
            if (RecordIdDictionary==null)return;
            string items = null;
            lock (SyncRoot)
            {
                foreach (var idType in RecordIdDictionary)
                {
                    var item = idType.Value;
                    // The attribute names match the ones LoadDictionary reads, so a saved file
                    // reloads into the same counters.
                    items += $"<Guid type=\"{item.IdType}\" step=\"{item.Step}\" last-id=\"{item.LastId}\" last-date=\"{item.LastDate}\"></Guid>";
                }
                // Cleared under the lock together with the snapshot, so any ID taken afterwards
                // marks the state dirty again.
                HasChanged = false;
            }
            items = "<Guids>" + items + "</Guids>";
            try
            {
                var doc = new XmlDocument{InnerXml = items};
                doc.Save(FileName);
            }
            catch (Exception ex)
            {
                // Restores the flag so the next tick retries the write.
                HasChanged = true;
                LogHelper.LogError(typeof(RecordIdManager), ex);
            }
        }
    }
}
