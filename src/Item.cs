/*
 * Holds the open session record behind m_SessionLock and tells subscribers each time it changes.
 * StartSession stores a new record and then loads the last stored run back as the current session.
 * StopSession stamps an end time and end state on the open record, updates it in storage and swaps
 * in an empty record. A change event from findsDatabase also reloads the last run. Every path that
 * changes the session then raises _SessionChanged. Handlers are added and removed with a lock-free
 * compare-and-swap loop rather than the lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace @void
{
    /// <summary>
    /// Tracks the currently open session and raises _SessionChanged when it is opened, closed or
    /// reloaded.
    /// </summary>
    class Item
    {
        private object m_SessionLock;
        private EventHandler _SessionChanged;
        private Mapping _CurrentSession;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSessionChanged(EventHandler value)
        {
            // CompareExchange stores the combined delegate only if the field still holds
            // comparand. Otherwise it returns the newer value and the loop retries with it, so two
            // threads adding at once cannot overwrite each other's handler.
            EventHandler location = this._SessionChanged;
            EventHandler comparand;
            do
            {
                comparand = location;
                EventHandler updated = (EventHandler)Delegate.Combine(comparand, value);
                location = Interlocked.CompareExchange<EventHandler>(ref this._SessionChanged, updated, comparand);
            }
            while (location != comparand);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSessionChanged(EventHandler value)
        {
            // Mirror of AddSessionChanged for removal.
            EventHandler location = this._SessionChanged;
            EventHandler comparand;
            do
            {
                comparand = location;
                // If value was never added, Delegate.Remove returns the list unchanged and the
                // swap still succeeds. Removing the last handler leaves the field null.
                EventHandler updated = (EventHandler)Delegate.Remove(comparand, value);
                location = Interlocked.CompareExchange<EventHandler>(ref this._SessionChanged, updated, comparand);
            }
            while (location != comparand);
        }
[MethodImpl(MethodImplOptions.NoInlining)]
protected virtual void OnSessionChanged(EventArgs e)
{
// Copying the field to a local first means a removal on another thread between the null check and
// the call cannot cause a NullReferenceException. Handlers run on the thread that raised the
// event.
EventHandler handler = this._SessionChanged;
if (handler != null)
{
handler(this, e);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal Mapping GetCurrentSession()
{
lock (this.m_SessionLock)
{
return this._CurrentSession;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
private void SetCurrentSession(Mapping session)
{
lock (this.m_SessionLock)
{
this._CurrentSession = session;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Item()
{
// The lock object must exist before the handler is registered, because ReloadSessionOnChange may
// run as soon as it is subscribed and would lock on null.
ConfigurationQueue.VerifyAdvisor();
this.m_SessionLock = new object();
// Reloads the current session whenever findsDatabase raises its change event.
PredicateCandidate.findsDatabase.AddDropsChangedHandler(new EventHandler(this.ReloadSessionOnChange));
}
         [MethodImpl(MethodImplOptions.NoInlining)]
         public void ReloadSession()
         {
             // The session is set under the lock, but the event is raised after the lock is
             // released.
             this.SetCurrentSession(PredicateCandidate.findsDatabase.LoadLastRun());
             this.OnSessionChanged(new EventArgs());
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         private void ReloadSessionOnChange(object sender, EventArgs e)
         {
             this.SetCurrentSession(PredicateCandidate.findsDatabase.LoadLastRun());
             this.OnSessionChanged(new EventArgs());
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         internal int CurrentSessionId()
         {
             lock (this.m_SessionLock)
             {
                 // With no session loaded the id reads as 0.
                 if (this._CurrentSession != null)
                 {
                     return this._CurrentSession.sessionId;
                 }
                 return 0;
             }
         }
[MethodImpl(MethodImplOptions.NoInlining)]
internal void StartSession(string name)
{
    try
    {
        // Only the text before the first apostrophe is kept: "Run 'A'" becomes "Run ". A null name
        // throws here, and the exception is caught and logged below.
        Mapping session = new Mapping {
            startTime = PredicateCandidate.poolCandidate.DisablePage(),
            sessionName = name.Split(new char[] { '\'' })[0]
        };
        PredicateCandidate.findsDatabase.StoreRun(session);
        // Reads back what was stored instead of keeping session.
        this.SetCurrentSession(PredicateCandidate.findsDatabase.LoadLastRun());
        this.OnSessionChanged(new EventArgs());
    }
    catch (Exception e)
    {
        // Storage or load failures also end up here, and no event is raised.
        PredicateCandidate.LogError(0x25b, e);
    }
}
         [MethodImpl(MethodImplOptions.NoInlining)]
         internal void StopSession(double value)
         {
             // CurrentSessionId locks the same object again on this thread. Monitor locks are
             // reentrant, so this does not deadlock. Handlers raised below also run while this
             // lock is held.
             lock (this.m_SessionLock)
             {
                 // With no session open (see CurrentSessionId) nothing is saved and no event is raised.
                 if (this.CurrentSessionId() == 0)
                 {
                     return;
                 }
                 try
                 {
                     // The end time comes from the same poolCandidate clock that StartSession uses
                     // for startTime.
                     this._CurrentSession.endTime = PredicateCandidate.poolCandidate.DisablePage();
                     this._CurrentSession.endState = value;
                     PredicateCandidate.findsDatabase.UpdateRun(this._CurrentSession);
                     // A fresh empty record replaces the saved one, so a next close finds no
                     // open session.
                     this._CurrentSession = new Mapping();
                     // If UpdateRun throws, the current record keeps its new endTime and endState
                     // but stays open, and no event is raised.
                     this.OnSessionChanged(new EventArgs());
                 }
                 catch (Exception x)
                 {
                     // A failed save is logged with this code.
                     PredicateCandidate.LogError(0x25c, x);
                 }
             }
         }
     }
 }
