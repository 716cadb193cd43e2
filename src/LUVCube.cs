/*
 * Groups LUVColor values into one box, tracking the range of each normalized channel, an average
 * color cached in median, and a sort order chosen by how spread out each channel is.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LUVQ
{
    class LUVCube
    {
        public void addColor(LUVColor color)
        {
            luvCube.Add(color);
            if (color.LN > maxL) maxL = color.LN;
            if (color.LN < minL) minL = color.LN;
            if (color.UN > maxU) maxU = color.UN;
            if (color.UN < minU) minU = color.UN;
            if (color.VN > maxV) maxV = color.VN;
            if (color.VN < minV) minV = color.VN;
            // Resetting median makes Median recompute with the new color on its next read.
            median = null;
        }
        public LUVColor Median
        {
            get
            {
                if (median == null)
                {
                    // Averages the distinct values of each channel, so duplicates count once: L
                    // values 10, 10 and 40 give 25. On an empty cube Average throws.
                    var listL = luvCube.GroupBy(q => q.L).Select(o => o.Key).ToList();
                    var listU = luvCube.GroupBy(q => q.U).Select(o => o.Key).ToList();
                    var listV = luvCube.GroupBy(q => q.V).Select(o => o.Key).ToList();
                    median = new LUVColor(listL.Average(), listU.Average(), listV.Average());
                }
                return median;
            }
        }
        public int Count
        {
            get { return luvCube.Count; }
        }
        public List<LUVColor> sort()
        {
            // Counts distinct rounded values per channel; dividing by the range widths 100, 354
            // and 262 gives the fraction of each range in use.
            List<double> l = luvCube.Select(o => Math.Round(o.L)).Distinct().ToList();
            List<double> u = luvCube.Select(o => Math.Round(o.U)).Distinct().ToList();
            List<double> v = luvCube.Select(o => Math.Round(o.V)).Distinct().ToList();
            double weightL = (double)l.Count / 100;
            double weightU = (double)u.Count / 354;
            double weightV = (double)v.Count / 262;
            // 60 distinct L values give 0.6, scaled to 0.426; 20 give 0.2, raised to 0.284.
            if (weightL > 0.52) weightL = weightL * 0.71;
            else if (weightL < 0.32) weightL = weightL * 1.42;
            // The channel with the largest weight sorts first and the larger of the other two
            // second; ties drop into the else branches, so equal weights sort by V, U, L.
            if (weightL > weightU)
            {
                if (weightL > weightV)
                {
                    if (weightV > weightU) sortedCube =
                        luvCube.OrderBy(o => o.L).ThenBy(o => o.V).ThenBy(o => o.U).ToList();
                    else sortedCube =
                        luvCube.OrderBy(o => o.L).ThenBy(o => o.U).ThenBy(o => o.V).ToList();
                }
                else sortedCube =
                    luvCube.OrderBy(o => o.V).ThenBy(o => o.L).ThenBy(o => o.U).ToList();
            }
            else if (weightU > weightV)
            {
                if (weightV > weightL) sortedCube = 
                    luvCube.OrderBy(o => o.U).ThenBy(o => o.V).ThenBy(o => o.L).ToList();
                else sortedCube =
                    luvCube.OrderBy(o => o.U).ThenBy(o => o.L).ThenBy(o => o.V).ToList();
            }
            else sortedCube =
                luvCube.OrderBy(o => o.V).ThenBy(o => o.U).ThenBy(o => o.L).ToList();
            return sortedCube;
        }
        public List<LUVColor> Cube
        {
            // Returns the live list, so adding through it skips the range tracking and the median
            // reset.
            get { return luvCube; }
        }
        List<LUVColor> luvCube = new List<LUVColor>();
        LUVColor median = null;
        List<LUVColor> sortedCube = new List<LUVColor>();
        double maxL = Double.MinValue;
        double minL = Double.MaxValue;
        double maxU = Double.MinValue;
        double minU = Double.MaxValue;
        double maxV = Double.MinValue;
        double minV = Double.MaxValue;
    }
}
