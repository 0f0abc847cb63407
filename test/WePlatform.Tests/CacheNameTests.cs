using System.Linq;
using WePlatform.Configuration;
using Xunit;

namespace WePlatform.Tests
{
    [Collection("WePlatform")]
    public class CacheNameTests
    {
        [Fact]
        public void CacheListStartsWithAllThenOneLocalizedItemEachName()
        {
            var list = IwbCacheNames.GetCacheList();
            Assert.Equal("", list[0].Value);
            Assert.Equal("全部缓存", list[0].Text);
            Assert.Equal(IwbCacheNames.RefreshList, list.Skip(1).Select(i => i.Value));
            // A name with no text in the IwbZero source comes back as "[name]".
            Assert.All(list, i => Assert.DoesNotContain("[", i.Text));
        }
    }
}
