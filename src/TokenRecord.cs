using System;

namespace @void
{
	//======================================================================================================
	// Class to keep track of player position, sub-range and radar values
	//======================================================================================================
	class TokenRecord
	{
		private object m_ParamRecord;
		private EventHandler classRecord;
		private EventHandler comparatorRecord;
		private EventHandler m_TestsRecord;
		private int serviceRecord;
		private string m_CollectionRecord;
		private int managerRecord;
		private int m_CallbackRecord;
		private int errorRecord;
		private int m_AdapterRecord;
		private int m_InterpreterRecord;
		private bool m_CustomerRecord;
		private double _ExceptionRecord;
		private double tagRecord;
		private double ruleRecord;
		private double writerRecord;

		//--------------------------------------------------------------------------------------------------
		// Events
		//--------------------------------------------------------------------------------------------------
		public event EventHandler ConnectParser
		{
			add
			{
				// Lock-free subscribe: read the delegate, build the combined one, and store it
				// only if the field still holds what was read. Otherwise retry with the newer
				// value, so concurrent adds and removes are not lost.
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.classRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Combine(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref classRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
			remove
			{
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.classRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Remove(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref classRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
		}
		public event EventHandler PublishParser
		{
			add
			{
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.comparatorRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Combine(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref comparatorRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
			remove
			{
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.comparatorRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Remove(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref comparatorRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
		}
		public event EventHandler LogoutParser
		{
			add
			{
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.m_TestsRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Combine(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref m_TestsRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
			remove
			{
				EventHandler observeCounter1, tmpObserveCounter;
				observeCounter1 = this.m_TestsRecord;
				do
				{
					tmpObserveCounter = observeCounter1;
					EventHandler observeCounter2 = (EventHandler)System.Delegate.Remove(tmpObserveCounter, value);
					observeCounter1 = System.Threading.Interlocked.CompareExchange(ref m_TestsRecord, observeCounter2, tmpObserveCounter);
				} while (observeCounter1 != tmpObserveCounter);
			}
		}

		//--------------------------------------------------------------------------------------------------
		// Event methods
		//--------------------------------------------------------------------------------------------------
		protected virtual void ExcludeFacade(EventArgs spec)
		{
			if (classRecord != null)
				classRecord(this, spec);
		}
		protected virtual void ViewFacade(EventArgs first)
		{
			if (comparatorRecord != null)
				comparatorRecord(this, first);
		}
		protected virtual void FindFacade(EventArgs args)
		{
			if (m_TestsRecord != null)
				m_TestsRecord(this, args);
		}

		//--------------------------------------------------------------------------------------------------
		// Data access methods
		//--------------------------------------------------------------------------------------------------
		internal int CancelParser()			{ return serviceRecord; }
		void SearchParser(int value)			{ serviceRecord = value; }
		internal string InsertParser()		{ return m_CollectionRecord; }
		void CountParser(string info)	{ m_CollectionRecord = info; }
		internal int VisitParser()		{ lock (m_ParamRecord) return managerRecord; }
		void CreateParser(int taskID)		{ lock (m_ParamRecord) managerRecord = taskID; }
		internal int AddParser()	{ lock (m_ParamRecord) return m_CallbackRecord; }
		void SetParser(int endv)		{ lock (m_ParamRecord) m_CallbackRecord = endv; }
		internal int RegisterParser()			{ lock (m_ParamRecord) return errorRecord; }
		void CalculateParser(int position_key)			{ lock (m_ParamRecord) errorRecord = position_key; }
		internal int SetupParser()			{ lock (m_ParamRecord) return m_AdapterRecord; }
		void EnableParser(int meanconfig)			{ lock (m_ParamRecord) m_AdapterRecord = meanconfig; }
		internal int LoginParser()		{ lock (m_ParamRecord) return m_InterpreterRecord; }
		void MoveParser(int column_setup)		{ lock (m_ParamRecord) m_InterpreterRecord = column_setup; }
		internal bool ForgotParser()	{ lock (m_ParamRecord) return m_CustomerRecord; }
		void CustomizeParser(bool isreference)	{ lock (m_ParamRecord) m_CustomerRecord = isreference; }
		internal double InterruptParser()	{ lock (m_ParamRecord) return _ExceptionRecord; }
		internal void ResetParser(double last)
		{
			// The event fires inside the lock. Monitor is reentrant, so handlers on this thread
			// may call these accessors; other threads block until the handlers return.
			lock (m_ParamRecord)
			{
				// While m_CustomerRecord is set, the input is divided by Player_SpecialZoneDiv,
				// e.g. 40 with divisor 2 stores 20. A zero divisor yields infinity or NaN, not an
				// exception.
				_ExceptionRecord = m_CustomerRecord ? last / PredicateCandidate.preferences.Player_SpecialZoneDiv : last;
				FindFacade(new EventArgs());	// Fire OnValueChanged event
			}
		}
		internal double CloneParser()	{ lock (m_ParamRecord) return tagRecord; }
		internal void FlushParser(double init)
		{
			lock (m_ParamRecord)
			{
				tagRecord = m_CustomerRecord ? init / PredicateCandidate.preferences.Player_SpecialZoneDiv : init;
				FindFacade(new EventArgs());	// Fire OnValueChanged event
			}
		}
		internal double SortParser()	{ lock (m_ParamRecord) return ruleRecord; }
		internal void ValidateParser(double first)
		{
			lock (m_ParamRecord)
			{
				ruleRecord = m_CustomerRecord ? first / PredicateCandidate.preferences.Player_SpecialZoneDiv : first;
				FindFacade(new EventArgs());	// Fire OnValueChanged event
			}
		}
		internal double DestroyParser()	{ lock (m_ParamRecord) return writerRecord; }
		void ListParser(double instance)	{ lock (m_ParamRecord) writerRecord = instance; }

		//------------------------------------------------------------------------------------------
		// Check and fire events for changed values. 
		//------------------------------------------------------------------------------------------
		internal void OrderParser(int end_v, int sumreg, bool evaluatefield)
		{
			// Force firing hex events.
			if (evaluatefield) {
				// The forced path sets the position and fires the event regardless of the checks
				// below. The stored position then equals the input, so the same call cannot fire a
				// second event.
				CreateParser(end_v);
				SetParser(sumreg);
				ExcludeFacade(new EventArgs());
			}

			// A reading below 8192 on either axis is dropped and leaves both position and raw
			// values unchanged.
			if (end_v >= 8192 && sumreg >= 8192) {
				// Ignore 1st frame data
				if (VisitParser() != end_v || AddParser() != sumreg) {
					// A reading is accepted only if it is strictly within 100 of the previous raw
					// reading on both axes; otherwise it is kept only as the raw value. E.g. from
					// 9000, a reading of 12000 is held back, and a following 12040 is accepted, so
					// a jump needs two close readings in a row.
					if (Math.Abs(RegisterParser() - end_v) < 100 && Math.Abs(SetupParser() - sumreg) < 100) {
						// immediately act as the values is same as hw. not fire hex event if its much different from hw. 
						CreateParser(end_v);
						SetParser(sumreg);
						CalculateParser(end_v);
						EnableParser(sumreg);
						ExcludeFacade(new EventArgs());
					} else {
						CalculateParser(end_v);
						EnableParser(sumreg);
					}
				}
			}
		}

		//------------------------------------------------------------------------------------------
		// refresh sub-range value with memory offset and reload dragging distance
		//------------------------------------------------------------------------------------------
		internal void NewParser(int idxinstance)
		{
			// Acts only when the sub-range index changes; repeating the current index recomputes
			// nothing.
			if (LoginParser() != idxinstance) {
				MoveParser(idxinstance);

				// The flag set here decides whether the radius setters below divide by
				// Player_SpecialZoneDiv, so it must be set before they run.
				if (PredicateCandidate.findsDatabase.comparator[idxinstance] == 1) {	// during ore subrange set
					CustomizeParser(true);

					// With Player_SpecialZoneZoom on, the drag distance is multiplied by the same
					// divisor, e.g. zoom 3 with divisor 2 gives 6.
					if (PredicateCandidate.preferences.Player_SpecialZoneZoom)
						ListParser(PredicateCandidate.preferences.Map_ZoomOnPLevel * PredicateCandidate.preferences.Player_SpecialZoneDiv);
					else
						ListParser(PredicateCandidate.preferences.Map_ZoomOnPLevel);
				} else {
					CustomizeParser(false);
					ListParser(PredicateCandidate.preferences.Map_ZoomOnPLevel);
				}

				// Set radar
				ResetParser(PredicateCandidate.preferences.Player_OreRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);
				FlushParser(PredicateCandidate.preferences.Player_EnmRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);
				ValidateParser(PredicateCandidate.preferences.Player_TreRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);

				// ListParser fires no event, so this last pair is what announces the new drag
				// distance.
				ViewFacade(new EventArgs());
				FindFacade(new EventArgs());	// Fire OnValueChanged event
			}
		}
		internal void InvokeParser(int value, string ord)
		{
			SearchParser(value);
			CountParser(ord);
		}

		//--------------------------------------------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------------------------------------------
		public TokenRecord()
		{
			ConfigurationQueue.VerifyAdvisor();

			// Every locking accessor uses this object, so it must exist before any of them runs;
			// lock throws on a null reference.
			m_ParamRecord = new Object();
			// Starts empty rather than null, so InsertParser returns a string before InvokeParser
			// is first called.
			m_CollectionRecord = "";
		}
	}
}
