using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class SettingsWindowTests
    {
        static readonly TokenPage Settings = PredicateCandidate.preferences;

        static T Field<T>(GlobalCandidate window, string name)
        {
            return (T)typeof(GlobalCandidate).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        // Raises the control's event as the mouse does. The window gets no handle, so it stays
        // out of the way of later tests' worker threads once disposed.
        static void Raise(Control control, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        static void Click(PictureBox picture, int x, int y)
        {
            Raise(picture, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void TheVoiceGroupsFollowTheStoredMasterSwitch()
        {
            bool enable = Settings.Voice_Enable;
            try
            {
                Settings.Voice_Enable = false;
                Sta.Run(() =>
                {
                    using (var window = new GlobalCandidate())
                    {
                        Assert.False(Field<GroupBox>(window, "voiceAlertsGroup").Enabled);
                        Assert.False(Field<GroupBox>(window, "voiceClaimDataGroup").Enabled);
                    }
                });
            }
            finally { Settings.Voice_Enable = enable; }
        }

        /// <summary>
        /// Calibrates on a 1280x1024 frame: the crop around its middle starts at 390,232, the
        /// first zoom at 187,187 in it and the first point 12,12 further, at 589,431. A second
        /// zoom above that point shows the crop again; one 100 pixels lower gives scale 100/390.
        /// </summary>
        [Fact]
        public void ASecondPointAboveTheFirstAimsTheSecondZoomAgainAndOneBelowSetsTheRegions()
        {
            var s = Settings;
            int[] regions = { s.GetPositionRegionX(), s.GetPositionRegionY(), s.GetPositionRegionWidth(), s.GetPositionRegionHeight(), s.GetSecondRegionX(), s.GetSecondRegionY(), s.GetSecondRegionWidth(), s.GetSecondRegionHeight() };
            bool position = s.Auto_Position;
            Bitmap frame = BroadcasterHelper.GetSharedFrame();
            try
            {
                s.Auto_Position = true;
                Sta.Run(() =>
                {
                    using (var window = new GlobalCandidate())
                    {
                        Raise(Field<Button>(window, "captureButton"), "OnClick", EventArgs.Empty);
                        // The screen loop hands over the frame it was asked for.
                        var shot = new Bitmap(1280, 1024);
                        BroadcasterHelper.SetSharedFrame(shot);
                        BroadcasterHelper.SetFrameRequested(false);
                        var picture = Field<PictureBox>(window, "calibrationPictureBox");
                        // The designed size, which the calibration's arithmetic takes; the
                        // window's font scaling under Mono stretches it.
                        picture.Size = new Size(250, 280);
                        var clock = Stopwatch.StartNew();
                        while (picture.Image != shot && clock.ElapsedMilliseconds < 5000)
                            Application.DoEvents();

                        Click(picture, 125, 140);
                        Image crop = picture.Image;
                        Click(picture, 100, 100);
                        Click(picture, 120, 120);
                        Click(picture, 100, 50);
                        Click(picture, 120, 120);
                        Assert.Same(crop, picture.Image);
                        Assert.Equal(regions[4], s.GetSecondRegionX());

                        Click(picture, 100, 150);
                        Click(picture, 120, 120);
                        Assert.Equal(new[] { 499, 529, 32, 14, 506, 431, 98, 98 }, new[] { s.GetPositionRegionX(), s.GetPositionRegionY(), s.GetPositionRegionWidth(), s.GetPositionRegionHeight(), s.GetSecondRegionX(), s.GetSecondRegionY(), s.GetSecondRegionWidth(), s.GetSecondRegionHeight() });
                    }
                });
            }
            finally
            {
                s.SetPositionRegionX(regions[0]); s.SetPositionRegionY(regions[1]); s.SetPositionRegionWidth(regions[2]); s.SetPositionRegionHeight(regions[3]);
                s.SetSecondRegionX(regions[4]); s.SetSecondRegionY(regions[5]); s.SetSecondRegionWidth(regions[6]); s.SetSecondRegionHeight(regions[7]);
                s.Auto_Position = position;
                BroadcasterHelper.SetSharedFrame(frame);
                BroadcasterHelper.SetFrameRequested(false);
            }
        }
    }
}
