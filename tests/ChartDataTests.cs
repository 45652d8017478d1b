/*
 * Checks that ChartData.GenerateData(10) returns ten items whose three values each start as a
 * whole number from 20 to 39, then move by steps under 1 in size, all three the same way at each
 * item.
 */
using System;
using Xunit;

namespace LineSeriesToolTip.Tests
{
    public class ChartDataTests
    {
        [Fact]
        public void GenerateDataIsARandomWalkOfThreeSeriesThatMoveTogether()
        {
            var data = ChartData.GenerateData(10);

            Assert.Equal(10, data.Count);
            foreach (var start in new[] { data[0].Value1, data[0].Value2, data[0].Value3 })
            {
                Assert.Equal(Math.Floor(start), start);
                Assert.InRange(start, 20, 39);
            }
            for (int i = 1; i < data.Count; i++)
            {
                var steps = new[]
                {
                    data[i].Value1 - data[i - 1].Value1,
                    data[i].Value2 - data[i - 1].Value2,
                    data[i].Value3 - data[i - 1].Value3,
                };
                foreach (var step in steps)
                {
                    Assert.True(Math.Abs(step) < 1);
                    // A product of signs at or above zero lets a zero step pass: steps 0.3, 0 and
                    // 0.5 pass, but 0.3 against -0.2 fails.
                    Assert.True(Math.Sign(step) * Math.Sign(steps[0]) >= 0, "the three series move the same way");
                }
            }
        }
    }
}
