/*
 * Checks that Depth on SceneCategoryInfo and on EvalTargetInfo counts the commas in its path, and
 * that an empty path gives 0.
 */
using WePlatform.WeBase;
using WePlatform.WeModel;
using Xunit;

namespace WePlatform.Tests
{
    public class EntityTests
    {
        [Fact]
        public void DepthIsTheCountOfCommasInThePath()
        {
            Assert.Equal(2, new SceneCategoryInfo { CategoryPath = "0,A,B" }.Depth);
            Assert.Equal(0, new SceneCategoryInfo { CategoryPath = "" }.Depth);
            Assert.Equal(3, new EvalTargetInfo { TypePath = "a,b,c,d" }.Depth);
        }
    }
}
