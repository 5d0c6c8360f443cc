using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.DirectX;

namespace @void
{
    /// <summary>
    /// Map window. It draws what DicPage holds, in DicPage's map coordinates, with GDI+ in its own
    /// paint (the plain stand-in for the DirectX renderer). The user's close only hides it, so one
    /// instance lives for the whole run; application exit, log-off and shutdown close it.
    /// </summary>
    class WrapperHelper : Form
    {
        private delegate void EventInvoker(object sender, EventArgs e);
        // Pixels per map unit currently shown; eased towards the target when zoom animation is on.
        private float viewScale;

        internal WrapperHelper()
        {
            ConfigurationQueue.VerifyAdvisor();
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.ClientSize = new Size(512, 512);
            this.DoubleBuffered = true;
            this.FormClosing += (sender, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
            EventHandler redraw = new EventHandler(this.OnMapChanged);
            PredicateCandidate.mapState.AddRegionChangedHandler(redraw);
            PredicateCandidate.mapState.AddViewChangedHandler(redraw);
            PredicateCandidate.mapState.AddClaimsReloadedHandler(redraw);
            PredicateCandidate.mapState.AddDropsReloadedHandler(redraw);
            PredicateCandidate.mapState.AddClaimTimersReloadedHandler(redraw);
            PredicateCandidate.preferences.DisplayChanged += redraw;
            PredicateCandidate.bridgeCandidate.PositionChanged += redraw;
            PredicateCandidate.bridgeCandidate.RadarChanged += redraw;
            PredicateCandidate.bridgeCandidate.SubRangeChanged += redraw;
            PredicateCandidate.m_AlgoCandidate.ComputeReg(redraw);
            this.OnMapChanged(this, EventArgs.Empty);
        }

        private void OnMapChanged(object sender, EventArgs e)
        {
            // Raised from worker threads too; the handler re-posts itself to the form's thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventInvoker(this.OnMapChanged), new object[] { sender, e });
            }
            else
            {
                this.TopMost = PredicateCandidate.preferences.Map_AlwaysOnTop;
                this.Text = PredicateCandidate.findsDatabase.regionNames[PredicateCandidate.mapState.GetRegion()];
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.DrawMap(e.Graphics, this.ClientSize);
        }

        internal void DrawMap(Graphics g, Size size)
        {
            try
            {
                DicPage map = PredicateCandidate.mapState;
                TokenPage settings = PredicateCandidate.preferences;
                TokenRecord player = PredicateCandidate.bridgeCandidate;
                g.Clear(this.BackColor);
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // View: the whole region, or the player's zoom; centred on the region or the player.
                Vector2 me = map.ToMapPoint(player.GetPositionX(), player.GetPositionY());
                float target = settings.Map_ZoomOnP ? map.GetPlayerZoom() : Math.Min(size.Width / (float)map.regionSpanX, size.Height / (float)map.regionSpanY);
                if (settings.Map_ZoomAnimation && this.viewScale > 0f && Math.Abs(target - this.viewScale) > target / 100f)
                {
                    this.viewScale += (target - this.viewScale) * (float)settings.Map_ZoomSpeed;
                    this.Invalidate();
                }
                else
                {
                    this.viewScale = target;
                }
                float scale = this.viewScale;
                Vector2 centre = settings.Map_FollowOnP ? me : new Vector2(0f, 0f);
                // Map y grows upwards on screen: the drop quads give their larger-y corners the top texture row.
                Func<float, float, PointF> S = (x, y) => new PointF(size.Width / 2f + (x - centre.X) * scale, size.Height / 2f - (y - centre.Y) * scale);

                if (PredicateCandidate.m_AlgoCandidate.IncludeReg() && settings.Addon_HexGrid_Show)
                {
                    this.DrawHexGrid(g, S, size, scale, centre, me);
                }

                // Drop areas: two triangles (six vertices) per drop, filled as one path so the
                // shared edge leaves no seam.
                ContextHelper[] drops = map.dropVertices.ToArray();
                for (int i = 0; i + 5 < drops.Length; i += 6)
                {
                    using (GraphicsPath path = new GraphicsPath(FillMode.Winding))
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(drops[i].VertexColor)))
                    {
                        for (int t = i; t < i + 6; t += 3)
                        {
                            path.AddPolygon(new PointF[] { S(drops[t].VertexX, drops[t].VertexY), S(drops[t + 1].VertexX, drops[t + 1].VertexY), S(drops[t + 2].VertexX, drops[t + 2].VertexY) });
                        }
                        g.FillPath(brush, path);
                    }
                }

                // Drop-to-claim links: each half of the line in its own end's colour.
                ObjectHelper[] links = map.linkMarkers.ToArray();
                for (int i = 0; i + 1 < links.Length; i += 2)
                {
                    PointF a = S(links[i].LinkX, links[i].LinkY);
                    PointF b = S(links[i + 1].LinkX, links[i + 1].LinkY);
                    PointF middle = new PointF((a.X + b.X) / 2f, (a.Y + b.Y) / 2f);
                    using (Pen pen = new Pen(Color.FromArgb(links[i].LinkColor)))
                        g.DrawLine(pen, a, middle);
                    using (Pen pen = new Pen(Color.FromArgb(links[i + 1].LinkColor)))
                        g.DrawLine(pen, middle, b);
                }

                IssuerHelper[] claims;
                lock (map.m_MarkersLock)
                {
                    claims = map.claimMarkers.ToArray();
                }
                foreach (IssuerHelper claim in claims)
                {
                    PointF p = S(claim.MarkerX, claim.MarkerY);
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(claim.MarkerColor)))
                        g.FillRectangle(brush, p.X - 2f, p.Y - 2f, 4f, 4f);
                }

                using (SolidBrush text = new SolidBrush(this.ForeColor))
                {
                    if (settings.Map_ShowClaimTimers)
                    {
                        DateTime now = PredicateCandidate.poolCandidate.DisablePage();
                        foreach (CreatorHelper timer in map.GetClaimTimers())
                        {
                            Vector2 at = map.ToMapPoint((int)timer.CountryId, (int)timer.AreaId);
                            TimeSpan left = (DateTimeOffset.FromUnixTimeSeconds(timer.DateAddedUnixEpoch).UtcDateTime - now).Duration();
                            g.DrawString(TimeSpan.FromSeconds((long)left.TotalSeconds).ToString(), this.Font, text, S(at.X, at.Y));
                        }
                    }

                    // The player and its three radar circles (radii in world units, /16 on the map).
                    PointF pos = S(me.X, me.Y);
                    this.DrawRadar(g, pos, (float)player.GetOreRadius() / 16f * scale, settings.PlayerColor_Ore1, settings.PlayerColor_Ore2);
                    this.DrawRadar(g, pos, (float)player.GetEnemyRadius() / 16f * scale, settings.PlayerColor_Enm1, settings.PlayerColor_Enm2);
                    this.DrawRadar(g, pos, (float)player.GetTreasureRadius() / 16f * scale, settings.PlayerColor_Tre1, settings.PlayerColor_Tre2);
                    g.FillEllipse(text, pos.X - 3f, pos.Y - 3f, 6f, 6f);

                    if (settings.Map_ShowPerformaceStats)
                    {
                        RecordPage pool = PredicateCandidate.poolCandidate;
                        g.DrawString(string.Join(Environment.NewLine, pool.GetFirstValue(), pool.GetSecondValue(), pool.GetThirdValue(), pool.GetFourthValue()), this.Font, text, 2f, 2f);
                    }
                }
            }
            catch (Exception exception)
            {
                PredicateCandidate.LogError(820, exception);
            }
        }

        private void DrawRadar(Graphics g, PointF pos, float radius, Color first, Color second)
        {
            // Two-colour ring: the first colour solid, the second dashed over it.
            using (Pen pen = new Pen(first, 2f))
                g.DrawEllipse(pen, pos.X - radius, pos.Y - radius, 2f * radius, 2f * radius);
            using (Pen pen = new Pen(second, 2f) { DashStyle = DashStyle.Dash })
                g.DrawEllipse(pen, pos.X - radius, pos.Y - radius, 2f * radius, 2f * radius);
        }

        private void DrawHexGrid(Graphics g, Func<float, float, PointF> S, Size size, float scale, Vector2 centre, Vector2 me)
        {
            TokenPage settings = PredicateCandidate.preferences;
            // Pointy-top hexagons of the deployment radius (world units, /16 on the map) around
            // the deployment point; rows are 1.5 radii apart, odd rows shifted by half a hexagon.
            Vector2 origin = PredicateCandidate.mapState.ToMapPoint(settings.Addon_Hexgrid_DeploymentXCoordinate, settings.Addon_Hexgrid_DeploymentYCoordinate);
            float r = settings.Addon_Hexgrid_DeploymentRadius / 16f;
            if (r * scale < 4f)
            {
                return;
            }
            float w = (float)Math.Sqrt(3.0) * r;
            float h = 1.5f * r;
            float halfX = size.Width / 2f / scale + w, halfY = size.Height / 2f / scale + h;
            using (Pen pen = new Pen(settings.MapColor_HexGrid_Grid))
            {
                for (int j = (int)Math.Floor((centre.Y - halfY - origin.Y) / h); j <= (int)Math.Ceiling((centre.Y + halfY - origin.Y) / h); j++)
                {
                    float shift = (j & 1) != 0 ? w / 2f : 0f;
                    for (int i = (int)Math.Floor((centre.X - halfX - origin.X - shift) / w); i <= (int)Math.Ceiling((centre.X + halfX - origin.X - shift) / w); i++)
                    {
                        float cx = origin.X + i * w + shift, cy = origin.Y + j * h;
                        PointF[] corners = new PointF[6];
                        for (int k = 0; k < 6; k++)
                        {
                            double angle = Math.PI / 6.0 + k * Math.PI / 3.0;
                            corners[k] = S(cx + r * (float)Math.Cos(angle), cy + r * (float)Math.Sin(angle));
                        }
                        g.DrawPolygon(pen, corners);
                    }
                }
            }

            // The player's offset from the centre of its hexagon, and its X and Y parts.
            PointF best = PointF.Empty;
            float bestDistance = float.MaxValue;
            int row = (int)Math.Round((me.Y - origin.Y) / h);
            for (int j = row - 1; j <= row + 1; j++)
            {
                float shift = (j & 1) != 0 ? w / 2f : 0f;
                float cx = origin.X + (float)Math.Round((me.X - origin.X - shift) / w) * w + shift, cy = origin.Y + j * h;
                float distance = (me.X - cx) * (me.X - cx) + (me.Y - cy) * (me.Y - cy);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = new PointF(cx, cy);
                }
            }
            PointF hub = S(best.X, best.Y), pos = S(me.X, me.Y), corner = S(me.X, best.Y);
            using (Pen pen = new Pen(settings.MapColor_HexGrid_DistX))
                g.DrawLine(pen, hub, corner);
            using (Pen pen = new Pen(settings.MapColor_HexGrid_DistY))
                g.DrawLine(pen, corner, pos);
            using (Pen pen = new Pen(settings.MapColor_HexGrid_Vector))
                g.DrawLine(pen, hub, pos);
        }
    }
}
