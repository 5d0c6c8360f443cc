/*
 * Stores the player's identity, position, last raw coordinate reading, current sub-range, a
 * special-zone flag, three radar radii and a drag distance, with most values read and written
 * under one lock. UpdatePosition filters incoming coordinates and raises PositionChanged only for
 * readings close to the previous raw reading. ChangeSubRange sets the special-zone flag from a
 * lookup table, chooses the drag distance and reloads the three radii from preferences for the
 * active tool set. The radius setters divide by a divisor while the special-zone flag is on, so
 * ChangeSubRange sets the flag before them. SubRangeChanged and RadarChanged then notify
 * listeners.
 */
using System;

namespace @void
{
	//======================================================================================================
	// Class to keep track of player position, sub-range and radar values
	//======================================================================================================
	class TokenRecord
	{
		/// <summary>
		/// Guards position, raw, sub-range, zone, radius and drag fields; user id and name are
		/// accessed without it.
		/// </summary>
		private object m_PlayerLock;
		/// <summary>
		/// Each backing delegate is changed only by the compare-exchange loop in its event
		/// accessor.
		/// </summary>
		private EventHandler positionChanged;
		private EventHandler subRangeChanged;
		private EventHandler radarChanged;
		private int m_UserId;
		private string m_UserName;
		private int m_PositionX;
		private int m_PositionY;
		/// <summary>
		/// Last coordinates received, including ones rejected as jumps; UpdatePosition measures the
		/// next reading against them.
		/// </summary>
		private int m_RawX;
		private int m_RawY;
		private int m_SubRange;
		/// <summary>
		/// Set only by ChangeSubRange; read by the three radius setters to decide whether to
		/// divide.
		/// </summary>
		private bool m_InSpecialZone;
		private double m_OreRadius;
		private double m_EnemyRadius;
		private double m_TreasureRadius;
		/// <summary>
		/// Set only from ChangeSubRange, from Map_ZoomOnPLevel, optionally multiplied by the
		/// special-zone divisor.
		/// </summary>
		private double m_DragDistance;

		//--------------------------------------------------------------------------------------------------
		// Events
		//--------------------------------------------------------------------------------------------------
		public event EventHandler PositionChanged
		{
			// Retries CompareExchange until the field still holds the delegate read at the start
			// of the pass, so concurrent subscriptions are not lost; the other two events use the
			// same loop.
			add
			{
				EventHandler current, previous;
				current = this.positionChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref positionChanged, updated, previous);
				} while (current != previous);
			}
			remove
			{
				EventHandler current, previous;
				current = this.positionChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref positionChanged, updated, previous);
				} while (current != previous);
			}
		}
		public event EventHandler SubRangeChanged
		{
			add
			{
				EventHandler current, previous;
				current = this.subRangeChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref subRangeChanged, updated, previous);
				} while (current != previous);
			}
			remove
			{
				EventHandler current, previous;
				current = this.subRangeChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref subRangeChanged, updated, previous);
				} while (current != previous);
			}
		}
		public event EventHandler RadarChanged
		{
			add
			{
				EventHandler current, previous;
				current = this.radarChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref radarChanged, updated, previous);
				} while (current != previous);
			}
			remove
			{
				EventHandler current, previous;
				current = this.radarChanged;
				do
				{
					previous = current;
					EventHandler updated = (EventHandler)System.Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref radarChanged, updated, previous);
				} while (current != previous);
			}
		}

		//--------------------------------------------------------------------------------------------------
		// Event methods
		//--------------------------------------------------------------------------------------------------
		protected virtual void OnPositionChanged(EventArgs e)
		{
			if (positionChanged != null)
				positionChanged(this, e);
		}
		protected virtual void OnSubRangeChanged(EventArgs e)
		{
			if (subRangeChanged != null)
				subRangeChanged(this, e);
		}
		protected virtual void OnRadarChanged(EventArgs e)
		{
			if (radarChanged != null)
				radarChanged(this, e);
		}

		//--------------------------------------------------------------------------------------------------
		// Data access methods
		//--------------------------------------------------------------------------------------------------
		internal int GetUserId()			{ return m_UserId; }
		/// <summary>
		/// Setters without internal are private; InvokeParser is the only writer of id and name.
		/// </summary>
		void SetUserId(int value)			{ m_UserId = value; }
		internal string GetUserName()		{ return m_UserName; }
		void SetUserName(string name)	{ m_UserName = name; }
		internal int GetPositionX()		{ lock (m_PlayerLock) return m_PositionX; }
		void SetPositionX(int x)		{ lock (m_PlayerLock) m_PositionX = x; }
		internal int GetPositionY()	{ lock (m_PlayerLock) return m_PositionY; }
		void SetPositionY(int y)		{ lock (m_PlayerLock) m_PositionY = y; }
		internal int GetRawX()			{ lock (m_PlayerLock) return m_RawX; }
		void SetRawX(int x)			{ lock (m_PlayerLock) m_RawX = x; }
		internal int GetRawY()			{ lock (m_PlayerLock) return m_RawY; }
		void SetRawY(int y)			{ lock (m_PlayerLock) m_RawY = y; }
		internal int GetSubRange()		{ lock (m_PlayerLock) return m_SubRange; }
		void SetSubRange(int subRange)		{ lock (m_PlayerLock) m_SubRange = subRange; }
		internal bool GetInSpecialZone()	{ lock (m_PlayerLock) return m_InSpecialZone; }
		void SetInSpecialZone(bool inZone)	{ lock (m_PlayerLock) m_InSpecialZone = inZone; }
		internal double GetOreRadius()	{ lock (m_PlayerLock) return m_OreRadius; }
		internal void SetOreRadius(double radius)
		{
			lock (m_PlayerLock)
			{
				// While m_InSpecialZone is set, the input is divided by Player_SpecialZoneDiv,
				// e.g. 40 with divisor 2 stores 20. A zero divisor yields infinity or NaN, not an
				// exception.
				m_OreRadius = m_InSpecialZone ? radius / PredicateCandidate.preferences.Player_SpecialZoneDiv : radius;
				// Raised while m_PlayerLock is held, so handlers run inside the lock and other
				// threads calling any locked getter wait until the handlers return.
				OnRadarChanged(new EventArgs());	// Fire OnRadarChanged event
			}
		}
		internal double GetEnemyRadius()	{ lock (m_PlayerLock) return m_EnemyRadius; }
		internal void SetEnemyRadius(double radius)
		{
			lock (m_PlayerLock)
			{
				// Same special-zone division as SetOreRadius.
				m_EnemyRadius = m_InSpecialZone ? radius / PredicateCandidate.preferences.Player_SpecialZoneDiv : radius;
				OnRadarChanged(new EventArgs());	// Fire OnRadarChanged event
			}
		}
		internal double GetTreasureRadius()	{ lock (m_PlayerLock) return m_TreasureRadius; }
		internal void SetTreasureRadius(double radius)
		{
			lock (m_PlayerLock)
			{
				m_TreasureRadius = m_InSpecialZone ? radius / PredicateCandidate.preferences.Player_SpecialZoneDiv : radius;
				OnRadarChanged(new EventArgs());	// Fire OnRadarChanged event
			}
		}
		internal double GetDragDistance()	{ lock (m_PlayerLock) return m_DragDistance; }
		/// <summary>
		/// Private and raises no event.
		/// </summary>
		void SetDragDistance(double distance)	{ lock (m_PlayerLock) m_DragDistance = distance; }

		//------------------------------------------------------------------------------------------
		// Check and fire events for changed values. 
		//------------------------------------------------------------------------------------------
		internal void UpdatePosition(int x, int y, bool force)
		{
			// Force firing hex events.
			if (force) {
				// The forced path writes the position and fires without touching the raw values;
				// the checks below then find the position already equal to x and y, so no second
				// event fires.
				SetPositionX(x);
				SetPositionY(y);
				OnPositionChanged(new EventArgs());
			}

			// Readings with either coordinate below 8192 are ignored unless forced.
			if (x >= 8192 && y >= 8192) {
				// Ignore 1st frame data
				if (GetPositionX() != x || GetPositionY() != y) {
					// E.g. raw (9000, 9000) and reading (9050, 9080): both differences are under
					// 100, so position and raw become the reading and PositionChanged fires. A
					// reading of (9500, 9000) only moves raw; a following reading within 100 of
					// that is then accepted, so a jump takes two close readings.
					if (Math.Abs(GetRawX() - x) < 100 && Math.Abs(GetRawY() - y) < 100) {
						// immediately act as the values is same as hw. not fire hex event if its much different from hw. 
						SetPositionX(x);
						SetPositionY(y);
						SetRawX(x);
						SetRawY(y);
						OnPositionChanged(new EventArgs());
					} else {
						SetRawX(x);
						SetRawY(y);
					}
				}
			}
		}

		//------------------------------------------------------------------------------------------
		// refresh sub-range value with memory offset and reload dragging distance
		//------------------------------------------------------------------------------------------
		internal void ChangeSubRange(int subRange)
		{
			// An unchanged sub-range does nothing and raises no events.
			if (GetSubRange() != subRange) {
				SetSubRange(subRange);

				// subRange is used directly as an index; a value outside regionZoneFlags throws
				// after SetSubRange has already stored it.
				if (PredicateCandidate.findsDatabase.regionZoneFlags[subRange] == 1) {	// during ore subrange set
					SetInSpecialZone(true);

					// With the zoom option, e.g. zoom level 3 and divisor 2 give a drag distance
					// of 6; otherwise the zoom level is used unchanged.
					if (PredicateCandidate.preferences.Player_SpecialZoneZoom)
						SetDragDistance(PredicateCandidate.preferences.Map_ZoomOnPLevel * PredicateCandidate.preferences.Player_SpecialZoneDiv);
					else
						SetDragDistance(PredicateCandidate.preferences.Map_ZoomOnPLevel);
				} else {
					SetInSpecialZone(false);
					SetDragDistance(PredicateCandidate.preferences.Map_ZoomOnPLevel);
				}

				// Set radar
				SetOreRadius(PredicateCandidate.preferences.Player_OreRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);
				// Each radius setter raises RadarChanged itself, so a sub-range change raises it
				// four times in all.
				SetEnemyRadius(PredicateCandidate.preferences.Player_EnmRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);
				SetTreasureRadius(PredicateCandidate.preferences.Player_TreRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);

				// SetDragDistance fires no event, so this last pair is what announces the new drag
				// distance.
				OnSubRangeChanged(new EventArgs());
				OnRadarChanged(new EventArgs());	// Fire OnRadarChanged event
			}
		}
		/// <summary>
		/// Writes id and name without taking m_PlayerLock.
		/// </summary>
		internal void InvokeParser(int id, string name)
		{
			SetUserId(id);
			SetUserName(name);
		}

		//--------------------------------------------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------------------------------------------
		public TokenRecord()
		{
			ConfigurationQueue.VerifyAdvisor();

			// Must exist before any locked accessor runs.
			m_PlayerLock = new Object();
			// Starts empty rather than null, so GetUserName returns a string before InvokeParser
			// is first called.
			m_UserName = "";
		}
	}
}
