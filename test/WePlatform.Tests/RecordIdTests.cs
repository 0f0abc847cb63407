/*
 * Tests of record-id numbering. An id is a prefix, the four-digit data kind and a nine-digit
 * sequence that rises by one per call. RecordIdManager never gives one number to two threads. Its
 * counters are loaded from Resources/Guids.iwbx and written back there by a timer. The last test
 * replaces and restores that file, which is safe only because the collection runs these classes
 * one at a time.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using WePlatform.BaseInfo;
using WePlatform.CommonManager.AppGuids;
using Xunit;

namespace WePlatform.Tests
{
    [Collection("WePlatform")]
    public class RecordIdTests
    {
        private readonly WePlatformFixture _fixture;

        public RecordIdTests(WePlatformFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void NextRecordIdIsPrefixKindAndNineDigitsOneStepApart()
        {
            var appGuidManager = _fixture.Resolve<IAppGuidManager>();
            var first = appGuidManager.GetNextRecordId(DataLibType.EngineModel);
            var second = appGuidManager.GetNextRecordId(DataLibType.EngineModel);
            Assert.Matches("^JY1013[0-9]{9}$", first);
            // Substring(6) skips the two-letter prefix and the four digits of EngineModel's 1013,
            // which leaves the nine-digit sequence.
            Assert.Equal(long.Parse(first.Substring(6)) + 1, long.Parse(second.Substring(6)));
        }

        [Fact]
        public void ConcurrentRequestsNeverGetTheSameId()
        {
            var ids = new ConcurrentBag<int>();
            // The barrier releases both threads together, so their 100000 calls each overlap as
            // much as possible.
            var start = new Barrier(2);
            var threads = Enumerable.Range(0, 2).Select(t => new Thread(() =>
            {
                start.SignalAndWait();
                for (var i = 0; i < 100000; i++)
                {
                    ids.Add(RecordIdManager.GetNextRecordId(AppGuidType.DataLib));
                }
            })).ToList();
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());
            // 200000 distinct values out of 200000 calls proves no number was handed out twice.
            Assert.Equal(200000, ids.Distinct().Count());
        }

        [Fact]
        public void CounterIsReadFromTheFileAndWrittenBackByTheTimer()
        {
            // Ids taken by an earlier test are saved within one timer interval (0.3 s here); wait
            // for that save, so it cannot write the file while this test reads or replaces it.
            Thread.Sleep(1000);
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Guids.iwbx");
            var original = File.ReadAllText(file);
            try
            {
                // With last-id 2000 and step 5, the stored last-id is handed out first: 2000, then
                // 2005. This leaves 2010 as the value the timer must save.
                File.WriteAllText(file, "<Guids><Guid type=\"DataLib\" step=\"5\" last-id=\"2000\" last-date=\"2026-08-01 00:00:00\"></Guid></Guids>");
                RecordIdManager.LoadDictionary();
                Assert.Equal(2000, RecordIdManager.GetNextRecordId(AppGuidType.DataLib));
                Assert.Equal(2005, RecordIdManager.GetNextRecordId(AppGuidType.DataLib));

                // The test config saves every 0.3 s.
                var deadline = DateTime.Now.AddSeconds(10);
                // The loop polls every 50 ms for up to 10 s, and the assertion after it reports a
                // save that never came.
                while (!File.ReadAllText(file).Contains("last-id=\"2010\"") && DateTime.Now < deadline)
                {
                    Thread.Sleep(50);
                }
                Assert.Contains("type=\"DataLib\" step=\"5\" last-id=\"2010\"", File.ReadAllText(file));
            }
            finally
            {
                // The file and the in-memory counters are restored so that later tests and runs do
                // not start from 2010.
                File.WriteAllText(file, original);
                RecordIdManager.LoadDictionary();
            }
        }
    }
}
