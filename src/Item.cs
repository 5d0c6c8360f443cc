using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace @void
{
    /// <summary>
    /// Tracks the currently open session and raises _Proccesor when it is opened, closed or
    /// reloaded.
    /// </summary>
    class Item
    {
        private object m_Setter;
        private EventHandler _Proccesor;
        private Mapping _Message;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SearchReg(EventHandler value)
        {
            // Lock-free subscribe: retry until the swap sees the same delegate that was read.
            EventHandler location = this._Proccesor;
            EventHandler comparand;
            do
            {
                comparand = location;
                EventHandler type = (EventHandler)Delegate.Combine(comparand, value);
                location = Interlocked.CompareExchange<EventHandler>(ref this._Proccesor, type, comparand);
            }
            while (location != comparand);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RateReg(EventHandler value)
        {
            // Mirror of SearchReg for removal.
            EventHandler location = this._Proccesor;
            EventHandler comparand;
            do
            {
                comparand = location;
                EventHandler type = (EventHandler)Delegate.Remove(comparand, value);
                location = Interlocked.CompareExchange<EventHandler>(ref this._Proccesor, type, comparand);
            }
            while (location != comparand);
        }
[MethodImpl(MethodImplOptions.NoInlining)]
protected virtual void DeleteFacade(EventArgs config)
{
EventHandler handler = this._Proccesor;
if (handler != null)
{
handler(this, config);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal Mapping NewReg()
{
lock (this.m_Setter)
{
return this._Message;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
private void InvokeReg(Mapping setup)
{
lock (this.m_Setter)
{
this._Message = setup;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Item()
{
ConfigurationQueue.VerifyAdvisor();
this.m_Setter = new object();
// Reloads the current session whenever findsDatabase raises its change event.
PredicateCandidate.findsDatabase.AddDropsChangedHandler(new EventHandler(this.InitReg));
}
         [MethodImpl(MethodImplOptions.NoInlining)]
         public void PrepareReg()
         {
             this.InvokeReg(PredicateCandidate.findsDatabase.LoadLastRun());
             this.DeleteFacade(new EventArgs());
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         private void InitReg(object first, EventArgs pred)
         {
             this.InvokeReg(PredicateCandidate.findsDatabase.LoadLastRun());
             this.DeleteFacade(new EventArgs());
         }
         [MethodImpl(MethodImplOptions.NoInlining)]
         internal int ConcatReg()
         {
             lock (this.m_Setter)
             {
                 // With no session loaded the count reads as 0.
                 if (this._Message != null)
                 {
                     return this._Message.reponse;
                 }
                 return 0;
             }
         }
[MethodImpl(MethodImplOptions.NoInlining)]
internal void PushReg(string asset)
{
    try
    {
        // The name is cut at the first apostrophe; a name without one is kept whole.
        Mapping configSearch = new Mapping {
            list = PredicateCandidate.poolCandidate.DisablePage(),
            m_Indexer = asset.Split(new char[] { '\'' })[0]
        };
        PredicateCandidate.findsDatabase.StoreRun(configSearch);
        // Reads back what was stored instead of keeping configSearch.
        this.InvokeReg(PredicateCandidate.findsDatabase.LoadLastRun());
        this.DeleteFacade(new EventArgs());
    }
    catch (Exception e)
    {
        // Errors are logged with this code and no event is raised.
        PredicateCandidate.LogError(0x25b, e);
    }
}
         [MethodImpl(MethodImplOptions.NoInlining)]
         internal void OrderReg(double value)
         {
             // Held for the whole close, so no other thread sees a session that is half saved.
             lock (this.m_Setter)
             {
                 // With no session open (see ConcatReg) nothing is saved and no event is raised.
                 if (this.ConcatReg() == 0)
                 {
                     return;
                 }
                 try
                 {
                     this._Message._Getter = PredicateCandidate.poolCandidate.DisablePage();
                     // Sets the end time and yield on the open record before saving it.
                     this._Message.m_Producer = value;
                     PredicateCandidate.findsDatabase.UpdateRun(this._Message);
                     // A fresh empty record replaces the saved one, so a next close finds no
                     // open session.
                     this._Message = new Mapping();
                     this.DeleteFacade(new EventArgs());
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
