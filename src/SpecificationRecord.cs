using System;
using System.Windows.Forms;

namespace @void
{
	//======================================================================================================
	// Class for controlling keys
	//======================================================================================================
	class SpecificationRecord
	{
		private object m_PropertyRecord;
		private EventHandler containerRecord;
		/// <summary>
		/// Selects which of the seven bindings the next key fills, 1 to 7; 0 means none.
		/// </summary>
		private int procRecord;
		private bool m_RegHelper;
		private Keys _PageHelper, _RecordHelper, m_HelperHelper, m_ThreadHelper, candidateHelper, parserHelper, _AttributeHelper;

		//--------------------------------------------------------------------------------------------------
		// Events
		//--------------------------------------------------------------------------------------------------
		public event EventHandler NewAttribute
		{
			add
			{
				// Same compare-and-swap retry as the other event accessors, so concurrent
				// subscriptions are not lost.
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.containerRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Combine(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref containerRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
			remove
			{
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.containerRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Remove(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref containerRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
		}
		//--------------------------------------------------------------------------------------------------
		// Event methods
		//--------------------------------------------------------------------------------------------------
		protected virtual void VerifyFacade(EventArgs config)
		{
			EventHandler handler = containerRecord;
			if (handler != null)							// Is the listner installed
				handler(this, config);					// Yes call the delegates
		}
		
		//--------------------------------------------------------------------------------------------------
		// Data access methods
		//--------------------------------------------------------------------------------------------------
		internal int RestartParser()		{ lock (m_PropertyRecord) return procRecord; }
		internal void ExcludeParser(int task)	{ lock (m_PropertyRecord) procRecord = task; }
		//
		internal bool FindParser()						{ lock (m_PropertyRecord) return m_RegHelper; }
		internal void VerifyParser(bool wantinstance)		{ lock (m_PropertyRecord) m_RegHelper = wantinstance; }
		//
		internal Keys ManageParser()						{ lock (m_PropertyRecord) return _PageHelper; }
		/// <summary>
		/// The lock covers only the assignment. The event fires after it is released, so handlers
		/// run outside the lock.
		/// </summary>
		internal void RemoveParser(Keys i)	{ lock (m_PropertyRecord) _PageHelper = i; VerifyFacade(new EventArgs()); }
		//
		internal Keys PrintParser()						{ lock (m_PropertyRecord) return _RecordHelper; }
		internal void RevertParser(Keys ident)	{ lock (m_PropertyRecord) _RecordHelper = ident; VerifyFacade(new EventArgs()); }
		//
		internal Keys ResolveAttribute()						{ lock (m_PropertyRecord) return m_HelperHelper; }
		internal void IncludeAttribute(Keys item)	{ lock (m_PropertyRecord) m_HelperHelper = item; VerifyFacade(new EventArgs()); }
		//
		internal Keys UpdateAttribute()						{ lock (m_PropertyRecord) return m_ThreadHelper; }
		internal void DisableAttribute(Keys ident)	{ lock (m_PropertyRecord) m_ThreadHelper = ident; VerifyFacade(new EventArgs()); }
		//
		internal Keys PopAttribute()						{ lock (m_PropertyRecord) return candidateHelper; }
		internal void ComputeAttribute(Keys reference)	{ lock (m_PropertyRecord) candidateHelper = reference; VerifyFacade(new EventArgs()); }
		//
		internal Keys AssetAttribute()						{ lock (m_PropertyRecord) return parserHelper; }
		internal void PrepareAttribute(Keys key)	{ lock (m_PropertyRecord) parserHelper = key; VerifyFacade(new EventArgs()); }
		//
		internal Keys ConcatAttribute()						{ lock (m_PropertyRecord) return _AttributeHelper; }
		internal void PushAttribute(Keys res)	{ lock (m_PropertyRecord) _AttributeHelper = res; VerifyFacade(new EventArgs()); }
		//
		public void CalcParser(Keys i)
		{
			// Stores the key into the binding chosen by the selector; any other value, including
			// 0, drops the key.
			switch (RestartParser())
			{
				case 1: RemoveParser(i); break;
				case 2: RevertParser(i); break;
				case 3: IncludeAttribute(i); break;
				case 4: DisableAttribute(i); break;
				case 5: ComputeAttribute(i); break;
				case 6: PrepareAttribute(i); break;
				case 7: PushAttribute(i); break;
			}
			// The selector is cleared even when no binding was chosen, so each selection takes
			// exactly one key.
			ExcludeParser(0);
		}

		//--------------------------------------------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------------------------------------------
		public SpecificationRecord()
		{
			ConfigurationQueue.VerifyAdvisor();

			// Every accessor locks on this object, so it must be set before any of them runs; lock
			// throws on a null reference.
			m_PropertyRecord = new Object();
		}
	}
}
