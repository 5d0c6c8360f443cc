using System;
using System.Drawing;
using System.Text;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class MapWindowTests : IDisposable
    {
        readonly TokenPage settings = PredicateCandidate.preferences;
        readonly bool zoomOnP, followOnP, zoomAnimation, hexGridShow;
        readonly float hexRadius;
        // No filters picked: a region change rebuilds the filter texts from their hidden separators.
        readonly int[] resources, sizes;

        public MapWindowTests()
        {
            // A fixed view: the whole region, centred on it, with no easing.
            zoomOnP = settings.Map_ZoomOnP; followOnP = settings.Map_FollowOnP;
            zoomAnimation = settings.Map_ZoomAnimation; hexGridShow = settings.Addon_HexGrid_Show;
            hexRadius = settings.Addon_Hexgrid_DeploymentRadius;
            settings.Map_ZoomOnP = settings.Map_FollowOnP = settings.Map_ZoomAnimation = false;
            resources = settings.GetResourceFilter().ToArray(); sizes = settings.GetSizeFilter().ToArray();
            settings.GetResourceFilter().Clear(); settings.GetSizeFilter().Clear();
        }

        public void Dispose()
        {
            settings.Map_ZoomOnP = zoomOnP; settings.Map_FollowOnP = followOnP;
            settings.Map_ZoomAnimation = zoomAnimation; settings.Addon_HexGrid_Show = hexGridShow;
            settings.Addon_Hexgrid_DeploymentRadius = hexRadius;
            settings.GetResourceFilter().AddRange(resources); settings.GetSizeFilter().AddRange(sizes);
        }

        static Bitmap Render(WrapperHelper window, int size)
        {
            var bitmap = new Bitmap(size, size);
            using (var g = Graphics.FromImage(bitmap))
                window.DrawMap(g, new Size(size, size));
            return bitmap;
        }

        [Fact]
        public void TheMapDrawsWhatDicPageHoldsAfterARegionChange()
        {
            DicPage map = PredicateCandidate.mapState;
            Authentication auth = PredicateCandidate.findsDatabase;
            Rectangle[] regions = auth.regionBounds;
            string[] names = auth.regionNames;
            int drops = map.dropVertices.Count, claims = map.claimMarkers.Count;
            // Region 0 keeps the start-up spans; region 1 is 2 wide: 1024 map units, 16384 world.
            auth.regionBounds = new[] { new Rectangle(0, 0, 4, 4), new Rectangle(1000, 2000, 2, 2) };
            auth.regionNames = new[] { "none", "second region" };
            Sta.Run(() =>
            {
            var window = new WrapperHelper();
            try
            {
                map.ChangeRegion(1);
                Assert.Equal("second region", window.Text);
                Bitmap empty = Render(window, 256);

                // Map centre (0,0) at pixel 128,128; 4 world units per pixel; map y grows up.
                map.AddDropMarker(new Template { dropKind = 0, dropRadius = 320, dropPosition = new Point(9192, 10192) });
                map.AddClaimMarker(0, 9192 + 3200, 10192, 0, 0, DateTime.UtcNow, 0);
                PredicateCandidate.bridgeCandidate.UpdatePosition(9192 - 3200, 10192 + 3200, true);
                PredicateCandidate.bridgeCandidate.SetOreRadius(320);
                Bitmap full = Render(window, 256);

                Color background = empty.GetPixel(128, 128);
                Assert.Equal(settings.DropColor_Ore1.ToArgb(), full.GetPixel(128, 128).ToArgb());
                Assert.Equal(map.claimMarkers[claims].MarkerColor, full.GetPixel(178, 128).ToArgb());
                Assert.Equal(window.ForeColor.ToArgb(), full.GetPixel(78, 78).ToArgb());
                Assert.NotEqual(background, full.GetPixel(83, 78));
                foreach (var p in new[] { new Point(178, 128), new Point(78, 78), new Point(83, 78) })
                    Assert.Equal(background, empty.GetPixel(p.X, p.Y));
            }
            finally
            {
                PredicateCandidate.bridgeCandidate.UpdatePosition(0, 0, true);
                PredicateCandidate.bridgeCandidate.SetOreRadius(0);
                map.ChangeRegion(0);
                window.Dispose();
                map.dropVertices.RemoveRange(drops, map.dropVertices.Count - drops);
                map.claimMarkers.RemoveRange(claims, map.claimMarkers.Count - claims);
                map.claimDetails.RemoveRange(claims, map.claimDetails.Count - claims);
                auth.regionBounds = regions;
                auth.regionNames = names;
            }
            });
        }

        [Fact]
        public void TheHexGridAddOnIsNotDrawnWhileUnpaid()
        {
            Printer addOn = PredicateCandidate.m_AlgoCandidate;
            settings.Addon_Hexgrid_DeploymentRadius = 2048;
            Sta.Run(() =>
            {
            using (var window = new WrapperHelper())
            {
                addOn.SelectReg();
                settings.Addon_HexGrid_Show = false;
                Bitmap without = Render(window, 128);
                settings.Addon_HexGrid_Show = true;
                Assert.True(SamePixels(without, Render(window, 128)));

                try
                {
                    // The test's own purchase record: module 2, paid until 2099.
                    QueueHelper.purchaseRecord = "2" + ReponseQueue.StartFilter(6) + Convert.ToBase64String(Encoding.UTF8.GetBytes("2099/1/1"));
                    addOn.SelectReg();
                    Assert.False(SamePixels(without, Render(window, 128)));
                }
                finally
                {
                    QueueHelper.purchaseRecord = "";
                    addOn.ChangeReg(false);
                    addOn.MapReg(DateTime.MinValue);
                }
            }
            });
        }

        static bool SamePixels(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }
    }
}
