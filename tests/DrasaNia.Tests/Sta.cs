using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaNia.Tests
{
    /// <summary>Runs WinForms code on its own STA thread and answers message boxes.</summary>
    static class Sta
    {
        internal static void Run(Action action)
        {
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException();
            if (error != null)
                throw new Exception("on the STA thread", error);
        }

        /// <summary>Closes the message boxes that the action shows and returns their texts.</summary>
        internal static string Answering(Action action)
        {
            string seen = "";
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    seen += string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + "\n";
                    box.Close();
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return seen;
        }
    }
}
