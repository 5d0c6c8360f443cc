/*
 * Holds seven key bindings, a hot-key on/off flag and a pending-slot selector, with every read and
 * write going through one shared lock object. Setting any binding raises BindingChanged.
 * FillChosenBinding stores a pressed key in the slot chosen earlier through SetBindingToFill, then
 * clears the selector. The lock object is created in the constructor, and every accessor depends
 * on it.
 */
using System;
using System.Windows.Forms;

namespace @void
{
	//======================================================================================================
	// Class for controlling keys
	//======================================================================================================
	class SpecificationRecord
	{
		/// <summary>
		/// Guards all binding fields; created in the constructor and never replaced.
		/// </summary>
		private object m_BindingsLock;
		/// <summary>
		/// Backing delegate for BindingChanged, changed only through the compare-exchange loops in
		/// the event accessors.
		/// </summary>
		private EventHandler bindingChanged;
		/// <summary>
		/// 0 means no slot is pending; 1 to 7 pick a binding in the order used by
		/// FillChosenBinding.
		/// </summary>
		private int bindingToFill;
		private bool hotKeysOn;
		/// <summary>
		/// Each holds Keys.None until its setter is first called.
		/// </summary>
		private Keys oreDropKey, enemyDropKey, treasureDropKey, captureKey, claimTimerKey, runUpdateKey, spareKey;

		//--------------------------------------------------------------------------------------------------
		// Events
		//--------------------------------------------------------------------------------------------------
		public event EventHandler BindingChanged
		{
			// Builds a combined delegate from the value just read and swaps it in only if the
			// field still holds that value; if another thread changed it meanwhile,
			// CompareExchange returns the newer delegate and the loop retries with it, so no
			// subscriber is lost.
			add
			{
				EventHandler current, previous;
				current = this.bindingChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref bindingChanged, updated, previous);
				} while (current != previous);
			}
			// Same retry loop as add, using Delegate.Remove; removing a handler that was never
			// added leaves the list unchanged, and removing the last one leaves the field null.
			remove
			{
				EventHandler current, previous;
				current = this.bindingChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref bindingChanged, updated, previous);
				} while (current != previous);
			}
		}
		//--------------------------------------------------------------------------------------------------
		// Event methods
		//--------------------------------------------------------------------------------------------------
		protected virtual void OnBindingChanged(EventArgs e)
		{
			// Copied to a local so a removal on another thread between the check and the call
			// cannot turn the delegate null.
			EventHandler handler = bindingChanged;
			if (handler != null)							// Is the listner installed
				handler(this, e);					// Yes call the delegates
		}
		
		//--------------------------------------------------------------------------------------------------
		// Data access methods
		//--------------------------------------------------------------------------------------------------
		internal int GetBindingToFill()		{ lock (m_BindingsLock) return bindingToFill; }
		/// <summary>
		/// Changing the selector raises no event.
		/// </summary>
		internal void SetBindingToFill(int binding)	{ lock (m_BindingsLock) bindingToFill = binding; }
		//
		internal bool GetHotKeysOn()						{ lock (m_BindingsLock) return hotKeysOn; }
		internal void SetHotKeysOn(bool on)		{ lock (m_BindingsLock) hotKeysOn = on; }
		//
		internal Keys GetOreDropKey()						{ lock (m_BindingsLock) return oreDropKey; }
		/// <summary>
		/// The lock covers only the assignment, so BindingChanged fires after the lock is released,
		/// on the thread that called the setter; the same holds for the other six setters.
		/// </summary>
		internal void SetOreDropKey(Keys key)	{ lock (m_BindingsLock) oreDropKey = key; OnBindingChanged(new EventArgs()); }
		//
		internal Keys GetEnemyDropKey()						{ lock (m_BindingsLock) return enemyDropKey; }
		internal void SetEnemyDropKey(Keys key)	{ lock (m_BindingsLock) enemyDropKey = key; OnBindingChanged(new EventArgs()); }
		//
		internal Keys GetTreasureDropKey()						{ lock (m_BindingsLock) return treasureDropKey; }
		internal void SetTreasureDropKey(Keys key)	{ lock (m_BindingsLock) treasureDropKey = key; OnBindingChanged(new EventArgs()); }
		//
		internal Keys GetCaptureKey()						{ lock (m_BindingsLock) return captureKey; }
		internal void SetCaptureKey(Keys key)	{ lock (m_BindingsLock) captureKey = key; OnBindingChanged(new EventArgs()); }
		//
		internal Keys GetClaimTimerKey()						{ lock (m_BindingsLock) return claimTimerKey; }
		internal void SetClaimTimerKey(Keys key)	{ lock (m_BindingsLock) claimTimerKey = key; OnBindingChanged(new EventArgs()); }
		//
		internal Keys GetRunUpdateKey()						{ lock (m_BindingsLock) return runUpdateKey; }
		internal void SetRunUpdateKey(Keys key)	{ lock (m_BindingsLock) runUpdateKey = key; OnBindingChanged(new EventArgs()); }
		//
		internal Keys GetSpareKey()						{ lock (m_BindingsLock) return spareKey; }
		internal void SetSpareKey(Keys key)	{ lock (m_BindingsLock) spareKey = key; OnBindingChanged(new EventArgs()); }
		//
		public void FillChosenBinding(Keys key)
		{
			// A selector of 0 or anything outside 1 to 7 matches no case and the key is discarded;
			// e.g. a selector of 3 stores the key as the treasure drop key.
			switch (GetBindingToFill())
			{
				case 1: SetOreDropKey(key); break;
				case 2: SetEnemyDropKey(key); break;
				case 3: SetTreasureDropKey(key); break;
				case 4: SetCaptureKey(key); break;
				case 5: SetClaimTimerKey(key); break;
				case 6: SetRunUpdateKey(key); break;
				case 7: SetSpareKey(key); break;
			}
			// Reset after every call, so a second key press without a new SetBindingToFill is
			// ignored; the read and the reset take the lock separately.
			SetBindingToFill(0);
		}

		//--------------------------------------------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------------------------------------------
		public SpecificationRecord()
		{
			ConfigurationQueue.VerifyAdvisor();

			m_BindingsLock = new Object();
		}
	}
}
