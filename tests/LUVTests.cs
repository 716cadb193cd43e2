/*
 * Checks that RGB survives a trip through LUV within 1 per channel, and that black maps to and
 * from zero. It also checks that LUVCube.sort orders by the channel with the widest spread, and
 * that Median averages distinct channel values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace LUVQ.Tests
{
    public class LUVTests
    {
        [Fact]
        public void RGBComesBackThroughLUV()
        {
            foreach (Color color in new[] { Color.White, Color.Red, Color.FromArgb(0, 0, 255), Color.FromArgb(12, 200, 90), Color.FromArgb(3, 2, 1) })
            {
                LUVColor luv = new LUVColor(color);
                Color back = new LUVColor(luv.L, luv.U, luv.V).RGB;
                Assert.True(Math.Abs(back.R - color.R) <= 1 && Math.Abs(back.G - color.G) <= 1 && Math.Abs(back.B - color.B) <= 1,
                    color + " came back as " + back);
            }
            Assert.Equal(Color.Black.ToArgb(), new LUVColor(0.0, 0, 0).RGB.ToArgb());
            LUVColor black = new LUVColor(Color.Black);
            Assert.Equal(new[] { 0.0, 0, 0 }, new[] { black.L, black.U, black.V });
        }

        [Fact]
        public void SortOrdersFirstByTheChannelWithTheMostSpread()
        {
            // The other channel that varies would give another order if it came first.
            Assert.Equal(Enumerable.Range(0, 20).Select(i => i * 10.0), sorted(Enumerable.Range(0, 20).Select(i => new LUVColor(50.0 + i % 2, i * 3 % 20 * 10, 0))).Select(c => c.U));
            // L runs from 10 to 50, spread 40, and V is 0 or 20, spread 20, so L decides the
            // order.
            Assert.Equal(new double[] { 10, 20, 30, 40, 50 }, sorted(Enumerable.Range(1, 5).Select(i => new LUVColor((i * 3 % 5 + 1) * 10.0, 0, i % 2 * 20))).Select(c => c.L));
        }

        private static List<LUVColor> sorted(IEnumerable<LUVColor> colors)
        {
            LUVCube cube = new LUVCube();
            foreach (LUVColor color in colors) cube.addColor(color);
            return cube.sort();
        }

        [Fact]
        public void MedianAveragesDistinctValues()
        {
            LUVCube cube = new LUVCube();
            cube.addColor(new LUVColor(10.0, 0, 5));
            cube.addColor(new LUVColor(10.0, 20, 5));
            cube.addColor(new LUVColor(40.0, 0, 5));
            // L is 10, 10 and 40: the distinct values 10 and 40 give 25, not the plain mean of 20.
            Assert.Equal(new[] { 25.0, 10, 5 }, new[] { cube.Median.L, cube.Median.U, cube.Median.V });
        }
    }
}
