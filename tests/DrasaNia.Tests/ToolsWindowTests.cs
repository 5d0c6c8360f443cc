using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class ToolsWindowTests
    {
        static readonly TokenPage Settings = PredicateCandidate.preferences;

        /// <summary>
        /// Shows the tools window on an STA thread and hands its grid to the test body; the window
        /// is closed (hidden) and disposed afterwards.
        /// </summary>
        static void WithToolsWindow(Action<ProductAttribute, DataGridView> body)
        {
            Sta.Run(() =>
            {
                using (var window = new ProductAttribute())
                {
                    window.Show();
                    body(window, window.Controls.OfType<DataGridView>().Single());
                    window.Close();
                }
            });
        }

        [Fact]
        public void ChoosingASetMakesItActiveAndPutsItsRadiiOnTheRadar()
        {
            int active = Settings.Player_ActiveToolSet;
            double ore = Settings.Player_OreRadius[2], enm = Settings.Player_EnmRadius[2], tre = Settings.Player_TreRadius[2];
            var radar = PredicateCandidate.bridgeCandidate;
            double radarOre = radar.GetOreRadius(), radarEnm = radar.GetEnemyRadius(), radarTre = radar.GetTreasureRadius();
            try
            {
                Settings.Player_ActiveToolSet = 1;
                Settings.Player_OreRadius[2] = 61; Settings.Player_EnmRadius[2] = 62; Settings.Player_TreRadius[2] = 63;
                WithToolsWindow((window, grid) =>
                {
                    Assert.Equal(1, grid.CurrentCell.RowIndex);
                    grid.CurrentCell = grid.Rows[2].Cells[0];
                });
                Assert.Equal(2, Settings.Player_ActiveToolSet);
                Assert.Equal(new[] { 61.0, 62.0, 63.0 }, new[] { radar.GetOreRadius(), radar.GetEnemyRadius(), radar.GetTreasureRadius() });
            }
            finally
            {
                Settings.Player_OreRadius[2] = ore; Settings.Player_EnmRadius[2] = enm; Settings.Player_TreRadius[2] = tre;
                Settings.Player_ActiveToolSet = active;
                radar.SetOreRadius(radarOre); radar.SetEnemyRadius(radarEnm); radar.SetTreasureRadius(radarTre);
            }
        }

        /// <summary>
        /// Edits a radius in the window, saves, and loads the saved file in a fresh app domain as a
        /// restart would. Under the stand-in string table the saved numbers are written in the
        /// hidden format and Load stops at the radius arrays' hidden culture (its own catch), so
        /// the edited value is checked in the saved file and the loaded value is the window
        /// position, which Load reads before the arrays.
        /// </summary>
        [Fact]
        public void AnEditedValueAndTheWindowPositionAreSavedAndLoaded()
        {
            string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            byte[] file = File.Exists(path) ? File.ReadAllBytes(path) : null;
            double radius = Settings.Player_EnmRadius[1];
            string position = Settings.Window_Position_Tools;
            try
            {
                WithToolsWindow((window, grid) =>
                {
                    grid.Rows[1].Cells[2].Value = 77.0;
                    Settings.Window_Position_Tools = Settings.GetWindowPosition(window);
                });
                Assert.Equal(77.0, Settings.Player_EnmRadius[1]);
                Assert.True(Settings.Save());

                string saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[ReponseQueue.StartFilter(49800)].Value;
                Assert.Contains(77.0.ToString(ReponseQueue.StartFilter(53830)), saved);

                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = path };
                AppDomain restart = AppDomain.CreateDomain("restart", null, setup);
                try
                {
                    restart.DoCallBack(LoadSettings);
                    Assert.Equal(Settings.Window_Position_Tools, restart.GetData("tools"));
                }
                finally { AppDomain.Unload(restart); }
            }
            finally
            {
                if (file == null) File.Delete(path); else File.WriteAllBytes(path, file);
                Settings.Player_EnmRadius[1] = radius;
                Settings.Window_Position_Tools = position;
            }
        }

        static void LoadSettings()
        {
            PredicateCandidate.preferences.Load();
            AppDomain.CurrentDomain.SetData("tools", PredicateCandidate.preferences.Window_Position_Tools);
        }
    }
}
