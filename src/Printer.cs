/*
 * Keeps an active flag and a deadline taken from the record returned by QueueHelper.MoveAttribute,
 * and raises m_Creator when they change. SelectReg splits the record into entries, and each entry
 * into a numeric key and a Base64 UTF-8 date. A key of 2 sets the deadline and arms a one-shot
 * timer. The timer runs ResolveReg, which clears the flag once the deadline is within a minute or
 * rearms for the remaining time. The flag and deadline share the m_Takeer lock, while handlers use
 * a compare-and-swap loop.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace @void
{
    class Printer
    {
        private object m_Takeer;
        private EventHandler m_Creator;
        private bool _Mode;
        private DateTime m_Reason;
        private Timer m_Type;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ComputeReg(EventHandler value)
        {
            // This uses the same retry-until-unchanged swap as the removal below, so concurrent
            // subscriptions are not lost.
            EventHandler location = this.m_Creator;
            EventHandler handler;
            do
            {
                handler = location;
                EventHandler handler3 = (EventHandler)Delegate.Combine(handler, value);
                location = Interlocked.CompareExchange<EventHandler>(ref this.m_Creator, handler3, handler);
            }
            while (location != handler);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AwakeReg(EventHandler value)
        {
            EventHandler location = this.m_Creator;
            EventHandler handler;
            do
            {
                handler = location;
                EventHandler handler3 = (EventHandler)Delegate.Remove(handler, value);
                location = Interlocked.CompareExchange<EventHandler>(ref this.m_Creator, handler3, handler);
            }
            while (location != handler);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ResetFacade(EventArgs config)
        {
            // The local copy prevents a null call if the last handler is removed on another
            // thread.
            EventHandler handler = this.m_Creator;
            if (handler != null)
            {
                handler(this, config);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IncludeReg()
        {
            lock (this.m_Takeer)
            {
                return this._Mode;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ChangeReg(bool active)
        {
            lock (this.m_Takeer)
            {
                this._Mode = active;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DateTime DisableReg()
        {
            lock (this.m_Takeer)
            {
                return this.m_Reason;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MapReg(DateTime setup)
        {
            lock (this.m_Takeer)
            {
                this.m_Reason = setup;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SelectReg()
        {
            try
            {
                string base64Record = QueueHelper.MoveAttribute();
                // An empty record leaves the flag and deadline as they were and raises no event.
                if (base64Record.Length > 0)
                {
                    // State is reset before parsing. A record with no usable key-2 entry therefore
                    // ends inactive with a MinValue deadline.
                    this.ChangeReg(false);
                    this.MapReg(DateTime.MinValue);
                    string[] paths = new string[] { ReponseQueue.StartFilter(0) };

                    foreach (string item in base64Record.Split(paths, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] param = new string[] { ReponseQueue.StartFilter(6) };

                        string[] vars = item.Split(param, StringSplitOptions.RemoveEmptyEntries);

                        // Entries that do not split into exactly two parts are skipped.
                        if (vars.Length == 2)
                        {
                            int module = 0;
                            // If the key fails to parse, module stays 0 and the entry is ignored.
                            // If the date fails to parse, j stays MinValue. Invalid Base64 throws,
                            // which aborts the loop and skips the event.
                            int.TryParse(vars[0], out module);
                            DateTime j = DateTime.MinValue;
                            DateTime.TryParse(Encoding.UTF8.GetString(Convert.FromBase64String(vars[1])), out j);
                            if (module == 2)
                            {
                                this.MapReg(j);
                                TimeSpan timeout = j - PredicateCandidate.poolCandidate.DisablePage();
                                // A deadline in the past gives a negative timeout, so the flag
                                // stays false.
                                if (timeout.TotalMilliseconds > 0)
                                {
                                    this.ChangeReg(true);
                                }
                                // The wait is capped at Int32.MaxValue ms, about 24.86 days.
                                // ResolveReg rearms for whatever time remains after that.
                                if (timeout.TotalMilliseconds > 2147483647)
                                {
                                    timeout = TimeSpan.FromMilliseconds(2147483647);
                                }
                                // A period of -1 ms makes the timer fire once. Keeping it in
                                // m_Type holds a reference to the latest timer.
                                this.m_Type = new Timer(new TimerCallback(this.ResolveReg), module, timeout, TimeSpan.FromMilliseconds(-1));
                            }
                        }
                    }
                    // The event is raised once, after every entry has been processed.
                    this.ResetFacade(new EventArgs());
                }
            }
            catch (Exception x)
            {
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(12), x);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResolveReg(object i)
        {
            // The state object is the boxed module that was passed when the timer was created.
            int module = (int)i;
            if (module == 2)
            {
                TimeSpan subtract = this.DisableReg() - PredicateCandidate.poolCandidate.DisablePage();
                // A deadline 30 seconds away gives 0.5 minutes, so the flag clears now, about 30
                // seconds early. A past deadline clears as well.
                if (subtract.TotalMinutes <= 1)
                {
                    this.ChangeReg(false);
                    this.MapReg(DateTime.MinValue);
                }
                else
                {
                    if (subtract.TotalMilliseconds > 2147483647)
                    {
                        subtract = TimeSpan.FromMilliseconds(2147483647);
                    }
                    // For example, if 10 days remain after a capped wait, a new one-shot timer is
                    // set for 10 days.
                    this.m_Type = new Timer(new TimerCallback(this.ResolveReg), module, subtract, TimeSpan.FromMilliseconds(-1));
                }
            }
            // The event is raised whether the state was cleared or the timer was rearmed.
            this.ResetFacade(new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Printer()
        {
            ConfigurationQueue.VerifyAdvisor();
            // The lock object must exist before any ChangeReg, MapReg or timer callback runs.
            m_Takeer = new object();
            m_Reason = DateTime.MinValue;
        }
    }
}
