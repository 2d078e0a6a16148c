/*
 * Checks that GetExtentStr brackets lower-left X, Y then upper-right X, Y, writing whole numbers
 * without decimals.
 */
using Xunit;

namespace ZALRIZA.WebGIS.ArcGISServer.Tests
{
    public class ExtentTests
    {
        [Fact]
        public void GetExtentStrListsBothCorners()
        {
            var extent = new Extent { LeftDown_X = 113, LeftDown_Y = 22.5, RightUp_X = 114.25, RightUp_Y = 23 };
            Assert.Equal("[113,22.5,114.25,23]", extent.GetExtentStr());
        }
    }
}
