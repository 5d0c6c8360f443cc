/*
 * Keeps the program's user settings in memory and copies them to and from the application's
 * appSettings configuration. Every field sits behind one shared lock. Load reads each key that is
 * present, converts the text, and assigns it through the matching property, so setters that raise
 * change events fire while loading. Save walks the same settings in the other direction: it
 * updates keys the cached section already has, adds the rest, writes the file and refreshes the
 * section. Consumers subscribe to the change events, which setters raise synchronously while still
 * holding the lock. Two helpers turn a form's bounds, window state and visibility into a
 * pipe-separated string and apply such a string back to a form.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace @void
{

	#region settings manager
	/// <summary>
	/// One instance owns every settings field together with settingsLock. Each property and Get/Set
	/// pair reads or writes its field inside lock (settingsLock), so a single value is read or
	/// written atomically. A sequence of reads from several properties can still interleave with
	/// writes from other threads, so related values such as the four coordinate bounds may be seen
	/// half-updated.
	/// </summary>
	internal class TokenPage
	{
		/// <summary>
		/// The single monitor that every accessor locks. Monitor locks are reentrant for the owning
		/// thread. That is why the Player_ActiveToolSet setter can call the locked array getters,
		/// and why event handlers raised inside a setter can read other settings on the same thread
		/// without blocking.
		/// </summary>
		private object settingsLock = new object();

		/// <summary>
		/// Field initializers have already run by the time this body executes, including the
		/// defaults built from ReponseQueue.StartFilter and the two DateTime.UtcNow bounds. The
		/// VerifyAdvisor call is the only work the constructor itself does.
		/// </summary>
		public TokenPage()
		{
			ConfigurationQueue.VerifyAdvisor();
		}

		#region validator events

		/// <summary>
		/// Custom accessors keep the handler list in _DisplayChanged and update it without taking
		/// settingsLock. Each subscribe or unsubscribe builds a new delegate and swaps it in only
		/// if no other thread changed the field in the meantime. The other events below repeat this
		/// pattern, each with its own backing field.
		/// </summary>
		public event EventHandler DisplayChanged
		{
			add
			{
				// Snapshot of the current list. Delegates are immutable, so Combine returns a new
				// list and leaves this snapshot and any list already being invoked untouched.
				EventHandler prevEventHandler = _DisplayChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					// Combining with a null current list yields value alone, so the first
					// subscriber needs no special case.
					EventHandler newEventHandler =
						(EventHandler)Delegate.Combine(currEventHandler, value);
					// CompareExchange stores newEventHandler only if the field still holds
					// currEventHandler, and it returns whatever the field held. If another thread
					// subscribed or unsubscribed in between, the returned value differs and the
					// loop retries from that fresher list, so neither change is lost.
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _DisplayChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);
			}
			// Same retry loop as add, but with Delegate.Remove. Removing a handler that isn't
			// subscribed returns the list unchanged, so the exchange succeeds and nothing changes.
			// Removing the last handler leaves null.
			remove
			{
				EventHandler prevEventHandler = _DisplayChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					// Delegate.Remove drops only the last occurrence of value. A handler added
					// twice must therefore be removed twice before it stops receiving calls.
					EventHandler newEventHandler =
						(EventHandler)Delegate.Remove(currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _DisplayChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);

			}
		}

		/// <summary>
		/// Invokes every subscriber synchronously on the caller's thread, with this instance as
		/// sender. Setters call it from inside lock (settingsLock), so handlers run while the
		/// setting thread holds that lock. Derived classes can override it to act before or after
		/// raising the event.
		/// </summary>
		protected virtual void OnDisplayChanged(EventArgs e)
		{
			if (_DisplayChanged != null)
			{
				_DisplayChanged(this, e);
			}
		}
		/// <summary>
		/// Backing list for DisplayChanged. It stays null until the first handler is added, and the
		/// compare-exchange loops above are what replace it.
		/// </summary>
		private EventHandler _DisplayChanged;


		/// <summary>
		/// Raised by the claim-side filter setters: the claim date filter, depth filter and claim
		/// coordinate filter with their bounds, SetResourceFilter, SetSizeFilter and
		/// Map_ShowOnlyMyClaims.
		/// </summary>
		public event EventHandler ClaimFilterChanged
		{
			add
			{
				EventHandler prevEventHandler = _ClaimFilterChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Combine(currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _ClaimFilterChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);
			}
			remove
			{
				EventHandler prevEventHandler = _ClaimFilterChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Remove(currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _ClaimFilterChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);

			}
		}

		/// <summary>
		/// Internal rather than protected, so other types in the assembly can raise
		/// ClaimFilterChanged directly. Like the other raisers, it runs the handlers synchronously
		/// before returning.
		/// </summary>
		internal virtual void OnClaimFilterChanged(EventArgs e)
		{
			if (_ClaimFilterChanged != null)
			{
				_ClaimFilterChanged(this, e);
			}
		}
		private EventHandler _ClaimFilterChanged;


		/// <summary>
		/// Raised by the drop-side filter setters: the drop date and coordinate filters with their
		/// bounds, SetSessionFilter, the last-X-hours pair and the three Drops_Show flags.
		/// </summary>
		public event EventHandler DropFilterChanged
		{
			add
			{
				EventHandler prevEventHandler = _DropFilterChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Combine(currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _DropFilterChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);
			}
			remove
			{
				EventHandler prevEventHandler = _DropFilterChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Remove(currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _DropFilterChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);

			}
		}

		/// <summary>
		/// Called from inside settingsLock by every drop-filter setter, so drop-filter handlers run
		/// with that lock held by the thread that changed the setting.
		/// </summary>
		protected virtual void OnDropFilterChanged(EventArgs e)
		{
			if (_DropFilterChanged != null)
			{
				_DropFilterChanged(this, e);
			}
		}
		private EventHandler _DropFilterChanged;

		/// <summary>
		/// Among this class's setters, only Map_ShowClaimTimers raises this event.
		/// </summary>
		public event EventHandler ClaimTimersChanged
		{
			add
			{
				EventHandler prevEventHandler = _ClaimTimersChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Combine(currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _ClaimTimersChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);
			}
			remove
			{
				EventHandler prevEventHandler = _ClaimTimersChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Remove(currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _ClaimTimersChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);

			}
		}

		protected virtual void OnClaimTimersChanged(EventArgs e)
		{
			if (_ClaimTimersChanged != null)
			{
				_ClaimTimersChanged(this, e);
			}
		}
		private EventHandler _ClaimTimersChanged;

		/// <summary>
		/// Raised by the DropColor_ setters and by both MapColor_DropToClaim setters. The
		/// PlayerColor_ setters and the hex-grid color setters raise DisplayChanged instead.
		/// </summary>
		public event EventHandler DropColorsChanged
		{
			add
			{
				EventHandler prevEventHandler = _DropColorsChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Combine(currEventHandler,
							value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _DropColorsChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);
			}
			remove
			{
				EventHandler prevEventHandler = _DropColorsChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Remove(currEventHandler,
							value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _DropColorsChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);

			}
		}

		protected virtual void OnDropColorsChanged(EventArgs e)
		{
			if (_DropColorsChanged != null)
			{
				_DropColorsChanged(this, e);
			}
		}
		private EventHandler _DropColorsChanged;

		/// <summary>
		/// No setter in this class raises this event, including SetToolSetHighestDepths,
		/// SetToolSetRates and SetToolSetLowestDepths. It fires only when OnToolSetDepthsChanged is
		/// called.
		/// </summary>
		public event EventHandler ToolSetDepthsChanged
		{
			add
			{
				EventHandler prevEventHandler = _ToolSetDepthsChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Combine(
							currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _ToolSetDepthsChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);
			}
			remove
			{
				EventHandler prevEventHandler = _ToolSetDepthsChanged;
				EventHandler currEventHandler;
				do
				{
					currEventHandler = prevEventHandler;
					EventHandler newEventHandler =
						(EventHandler)Delegate.Remove(
							currEventHandler, value);
					prevEventHandler =
						System.Threading.Interlocked.CompareExchange(
							ref _ToolSetDepthsChanged,
							newEventHandler,
							currEventHandler);
				} while (prevEventHandler != currEventHandler);

			}
		}

		/// <summary>
		/// Takes PredicateCandidate.PropertyAttribute instead of EventArgs and passes it as the
		/// handler's second argument, so that type must convert to EventArgs. Subscribers receive
		/// it typed as EventArgs and must cast it to reach its own members.
		/// </summary>
		internal virtual void OnToolSetDepthsChanged(PredicateCandidate.PropertyAttribute e)
		{
			if (_ToolSetDepthsChanged != null)
			{
				_ToolSetDepthsChanged(this, e);
			}
		}
		private EventHandler _ToolSetDepthsChanged;
		#endregion

		#region Properies stolen from ConfigurationQueue

		#region Login
		/// <summary>
		/// Login values default to empty strings. Load copies them from their keys exactly as
		/// stored, and Save writes them back unchanged as plain text.
		/// </summary>
		string loginUserName = "";
		internal string Login_UserName
		{
			// Returning from inside the lock statement still releases the monitor, because lock
			// wraps its body in try/finally.
			get { lock (settingsLock) return loginUserName; }
			set { lock (settingsLock) { loginUserName = value; } }
		}

		string loginPassword = "";
		internal string Login_Password
		{
			get { lock (settingsLock) return loginPassword; }
			set { lock (settingsLock) { loginPassword = value; } }
		}

		/// <summary>
		/// Defaults to false. Load sets it to true only when the stored text equals
		/// ReponseQueue.StartFilter(158), compared with ordinal, case-sensitive string equality.
		/// </summary>
		bool loginAutoLog;
		internal bool Login_AutoLog
		{
			get { lock (settingsLock) return loginAutoLog; }
			set { lock (settingsLock) { loginAutoLog = value; } }
		}


		#endregion

		/// <summary>
		/// The three automation flags default to false and raise no event when assigned, so code
		/// that depends on them has to read them again to see a change.
		/// </summary>
		bool autoPosition;
		internal bool Auto_Position
		{
			get { lock (settingsLock) return autoPosition; }
			set { lock (settingsLock) { autoPosition = value; } }
		}

		bool autoDrops;
		internal bool Auto_Drops
		{
			get { lock (settingsLock) return autoDrops; }
			set { lock (settingsLock) { autoDrops = value; } }
		}

		bool autoClaims;
		internal bool Auto_Claims
		{
			get { lock (settingsLock) return autoClaims; }
			set { lock (settingsLock) { autoClaims = value; } }
		}

		/// <summary>
		/// This Get/Set pair reads the field declared just below it. Load and Save don't touch that
		/// field, so it stays true unless other code calls SetAlwaysCapture.
		/// </summary>
		internal bool GetAlwaysCapture() { lock (settingsLock) return alwaysCapture; }

		internal void SetAlwaysCapture(bool value) { lock (settingsLock) { alwaysCapture = value; } }

		bool alwaysCapture = true;
		/// <summary>
		/// Defaults to 200. Load parses the stored text with int.TryParse, which writes 0 on
		/// failure, so a present but non-numeric value sets 0 rather than keeping 200. No range is
		/// enforced, so 0 or a negative number is stored as given.
		/// </summary>
		int autoSampleFrequencyMs = 200;
		internal int Auto_SampleFrequencyMs
		{
			get { lock (settingsLock) return autoSampleFrequencyMs; }
			set { lock (settingsLock) { autoSampleFrequencyMs = value; } }
		}


		#region Gui

		/// <summary>
		/// The window-position strings use the six-field pipe format that GetWindowPosition produces and
		/// ApplyWindowPosition reads. An empty string matches no form and is ignored.
		/// </summary>
		string windowPositionMain = "";
		/// <summary>
		/// Main window position string. Load copies it verbatim and Save writes it back verbatim;
		/// only ApplyWindowPosition checks its shape, at the time it is applied.
		/// </summary>
		internal string Window_Position_Main
		{
			get { lock (settingsLock) return windowPositionMain; }
			set { lock (settingsLock) { windowPositionMain = value; } }
		}

		string windowPositionMap = "";
		internal string Window_Position_Map
		{
			get { lock (settingsLock) return windowPositionMap; }
			set { lock (settingsLock) { windowPositionMap = value; } }
		}

		string windowPositionFilters = "";
		internal string Window_Position_Filters
		{
			get { lock (settingsLock) return windowPositionFilters; }
			set { lock (settingsLock) { windowPositionFilters = value; } }
		}

		string windowPositionTools = "";
		internal string Window_Position_Tools
		{
			get { lock (settingsLock) return windowPositionTools; }
			set { lock (settingsLock) { windowPositionTools = value; } }
		}

		string windowPositionRuns = "";
		internal string Window_Position_Runs
		{
			get { lock (settingsLock) return windowPositionRuns; }
			set { lock (settingsLock) { windowPositionRuns = value; } }
		}

		string windowPositionStats = "";
		internal string Window_Position_Stats
		{
			get { lock (settingsLock) return windowPositionStats; }
			set { lock (settingsLock) { windowPositionStats = value; } }
		}

		string windowPositionSettings = "";
		internal string Window_Position_Settings
		{
			get { lock (settingsLock) return windowPositionSettings; }
			set { lock (settingsLock) { windowPositionSettings = value; } }
		}

		string windowPositionStore = "";
		internal string Window_Position_Store
		{
			get { lock (settingsLock) return windowPositionStore; }
			set { lock (settingsLock) { windowPositionStore = value; } }
		}

		string windowPositionPeriodicTable = "";
		internal string Window_Position_PeriodicTable
		{
			get { lock (settingsLock) return windowPositionPeriodicTable; }
			set { lock (settingsLock) { windowPositionPeriodicTable = value; } }
		}

		/// <summary>
		/// Flag read by IncludeHelper and written by ChangeHelper. It defaults to false, and
		/// neither Load nor Save reads or writes it.
		/// </summary>
		bool _ContainerPage;
		internal bool IncludeHelper() { lock (settingsLock) return _ContainerPage; }

		internal void ChangeHelper(bool acceptkey) { lock (settingsLock) { _ContainerPage = acceptkey; } }

		/// <summary>
		/// String read by DisableHelper and written by MapHelper. It starts empty and, like the
		/// flag above, is outside Load and Save.
		/// </summary>
		string _ProcPage = "";
		internal string DisableHelper() { lock (settingsLock) return _ProcPage; }

		internal void MapHelper(string v) { lock (settingsLock) { _ProcPage = v; } }

		#endregion
		#region Player
		/// <summary>
		/// Index into the per-tool-set radius and cost arrays below. It defaults to 0, and the
		/// setter keeps it within those arrays' lengths.
		/// </summary>
		int playerActiveToolSet;
		internal int Player_ActiveToolSet
		{
			get { lock (settingsLock) return playerActiveToolSet; }
			// Stores value only when it indexes within every array checked below; otherwise it
			// resets to 0. With the five-element defaults, 3 is kept and 7 becomes 0. The array
			// getters lock settingsLock again while the setter already holds it, which is allowed
			// because the monitor is reentrant.
			set
			{
				lock (settingsLock)
				{
					// ReadDoubleArraySetting never changes an array's length. After Load these
					// arrays are therefore still five elements long unless other code replaced
					// them, so a stored index of 5 or more loads as 0.
					if (value < Player_OreRadius.Length &&
						value < Player_EnmRadius.Length &&
						value < Player_TreRadius.Length &&
						value < Player_OreCost.Length &&
						value < Player_EnmCost.Length &&
						value < Player_TreRadius.Length)
					{
						playerActiveToolSet = value;
					}
					else
					{
						playerActiveToolSet = 0;
					}
				}
			}
		}

		/// <summary>
		/// Five values per array, one for each tool set, indexed by Player_ActiveToolSet. The lock
		/// covers only reading or swapping the reference: the getter hands out the live array, so
		/// element writes made through it bypass the lock and are visible to every other holder.
		/// </summary>
		double[] playerOreRadius = new double[] { 54, 54, 54, 54, 54 };
		internal double[] Player_OreRadius
		{
			get { lock (settingsLock) return playerOreRadius; }
			set { lock (settingsLock) { playerOreRadius = value; } }
		}

		double[] playerEnmRadius = new double[] { 54, 54, 54, 54, 54 };
		internal double[] Player_EnmRadius
		{
			get { lock (settingsLock) return playerEnmRadius; }
			set { lock (settingsLock) { playerEnmRadius = value; } }
		}
		double[] playerTreRadius = new double[] { 54, 54, 54, 54, 54 };
		internal double[] Player_TreRadius
		{
			get { lock (settingsLock) return playerTreRadius; }
			set { lock (settingsLock) { playerTreRadius = value; } }
		}

		/// <summary>
		/// The cost arrays default to 200, 100 and 300 per kind. Save writes radii and costs with
		/// two different format strings, ReponseQueue.StartFilter(53830) and
		/// ReponseQueue.StartFilter(53838).
		/// </summary>
		double[] playerOreCost = new double[] { 200, 200, 200, 200, 200 };
		internal double[] Player_OreCost
		{
			get { lock (settingsLock) return playerOreCost; }
			set { lock (settingsLock) { playerOreCost = value; } }
		}
		double[] playerEnmCost = new double[] { 100, 100, 100, 100, 100 };
		internal double[] Player_EnmCost
		{
			get { lock (settingsLock) return playerEnmCost; }
			set { lock (settingsLock) { playerEnmCost = value; } }
		}
		double[] playerTreCost = new double[] { 300, 300, 300, 300, 300 };
		internal double[] Player_TreCost
		{
			get { lock (settingsLock) return playerTreCost; }
			set { lock (settingsLock) { playerTreCost = value; } }
		}

		/// <summary>
		/// Default display names for the five tool sets. ReadStringArraySetting can replace this with an array
		/// of any length taken from the config file.
		/// </summary>
		string[] playerToolNames = new string[] { ReponseQueue.StartFilter(54088), ReponseQueue.StartFilter(54102), ReponseQueue.StartFilter(54116), ReponseQueue.StartFilter(54130), ReponseQueue.StartFilter(54144) };
		internal string[] Player_ToolNames
		{
			get { lock (settingsLock) return playerToolNames; }
			set { lock (settingsLock) { playerToolNames = value; } }
		}

		/// <summary>
		/// These three method-accessed arrays have no load or save code here, so they always start
		/// at their defaults.
		/// </summary>
		double[] toolSetHighestDepths = new double[] { 5, 5, 5, 5, 5 };
		internal double[] GetToolSetHighestDepths() { lock (settingsLock) return toolSetHighestDepths; }

		internal void SetToolSetHighestDepths(double[] value) { lock (settingsLock) { toolSetHighestDepths = value; } }
		double[] toolSetRates = new double[] { 109.5, 109.5, 109.5, 109.5, 109.5 };
		internal double[] GetToolSetRates() { lock (settingsLock) return toolSetRates; }
		internal void SetToolSetRates(double[] value) { lock (settingsLock) { toolSetRates = value; } }

		double[] toolSetLowestDepths = new double[] { 2000, 2000, 2000, 2000, 2000 };
		internal double[] GetToolSetLowestDepths() { lock (settingsLock) return toolSetLowestDepths; }
		internal void SetToolSetLowestDepths(double[] value) { lock (settingsLock) { toolSetLowestDepths = value; } }

		/// <summary>
		/// Defaults to 2.5. The setter raises DisplayChanged on every assignment, even when the
		/// value doesn't change. Load assigns it through the setter, so loading this key fires the
		/// event once.
		/// </summary>
		double playerSpecialZoneDiv = 2.5;
		internal double Player_SpecialZoneDiv
		{
			get { lock (settingsLock) { return playerSpecialZoneDiv; } }
			set
			{
				lock (settingsLock)
				{
					playerSpecialZoneDiv = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}
		/// <summary>
		/// Defaults to true. Like the divisor above, every assignment raises DisplayChanged,
		/// including the one Load makes.
		/// </summary>
		bool playerSpecialZoneZoom = true;
		internal bool Player_SpecialZoneZoom
		{
			get { lock (settingsLock) { return playerSpecialZoneZoom; } }
			set
			{
				lock (settingsLock)
				{
					playerSpecialZoneZoom = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Defaults to 1. Unlike its neighbours, its setter raises no event. Load parses it with
		/// the same replacement, styles and culture as the other doubles, so unparseable text
		/// becomes 0.
		/// </summary>
		double playerClaimToDropMatchXHours = 1;
		internal double Player_ClaimToDropMatchXHours
		{
			get { lock (settingsLock) { return playerClaimToDropMatchXHours; } }
			set
			{
				lock (settingsLock)
				{
					playerClaimToDropMatchXHours = value;
				}
			}
		}

		#endregion
		#region Map
		/// <summary>
		/// The map filter flags raise their event whenever they are set. The bound values further
		/// down raise it only while the matching flag is on.
		/// </summary>
		bool mapUseDateFilterForClaims;
		internal bool Map_UseDateFilterForClaims
		{
			get { lock (settingsLock) { return mapUseDateFilterForClaims; } }
			set
			{
				lock (settingsLock)
				{
					mapUseDateFilterForClaims = value;
					OnClaimFilterChanged(new EventArgs());
				}
			}
		}
		/// <summary>
		/// Drop counterpart of the claim date flag. Setting it raises DropFilterChanged only.
		/// </summary>
		bool mapUseDateFilterForDrops;
		internal bool Map_UseDateFilterForDrops
		{
			get { lock (settingsLock) { return mapUseDateFilterForDrops; } }
			set
			{
				lock (settingsLock)
				{
					mapUseDateFilterForDrops = value;
					OnDropFilterChanged(new EventArgs());
				}
			}
		}
		/// <summary>
		/// Both date bounds start at the time the instance is constructed, in UTC. Load replaces
		/// them only when their keys exist.
		/// </summary>
		DateTime mapUseDateFilterFrom = DateTime.UtcNow;
		internal DateTime Map_UseDateFilterFrom
		{
			get { lock (settingsLock) { return mapUseDateFilterFrom; } }
			// Raises ClaimFilterChanged when the claim date filter is on and DropFilterChanged
			// when the drop date filter is on, so one assignment fires none, one or both events.
			// Load assigns the two flags before the bounds, so during loading these events follow
			// the stored flags.
			set
			{
				lock (settingsLock)
				{
					mapUseDateFilterFrom = value;

					if (mapUseDateFilterForClaims)
					{
						OnClaimFilterChanged(new EventArgs());
					}
					if (mapUseDateFilterForDrops)
					{
						OnDropFilterChanged(new EventArgs());
					}
				}
			}
		}
		DateTime mapUseDateFilterTill = DateTime.UtcNow;
		internal DateTime Map_UseDateFilterTill
		{
			get { lock (settingsLock) { return mapUseDateFilterTill; } }
			set
			{
				lock (settingsLock)
				{
					mapUseDateFilterTill = value;

					if (mapUseDateFilterForClaims)
					{
						OnClaimFilterChanged(new EventArgs());
					}
					if (mapUseDateFilterForDrops)
					{
						OnDropFilterChanged(new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// The depth filter applies to claims only. It and its two bounds raise ClaimFilterChanged
		/// and never DropFilterChanged.
		/// </summary>
		bool mapUseDepthFilter;
		internal bool Map_UseDepthFilter
		{
			get { lock (settingsLock) { return mapUseDepthFilter; } }
			set
			{
				lock (settingsLock)
				{
					mapUseDepthFilter = value;
					OnClaimFilterChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Integer depth bounds, 0 by default. Nothing here checks that the lower bound is below
		/// the upper one.
		/// </summary>
		int mapUseDepthFilterFrom;
		internal int Map_UseDepthFilterFrom
		{
			get { lock (settingsLock) { return mapUseDepthFilterFrom; } }
			set
			{
				lock (settingsLock)
				{
					mapUseDepthFilterFrom = value;
					if (mapUseDepthFilter)
					{
						OnClaimFilterChanged(new EventArgs());
					}
				}
			}
		}

		int mapUseDepthFilterTill;
		internal int Map_UseDepthFilterTill
		{
			get { lock (settingsLock) { return mapUseDepthFilterTill; } }
			set
			{
				lock (settingsLock)
				{
					mapUseDepthFilterTill = value;
					if (mapUseDepthFilter)
					{
						OnClaimFilterChanged(new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Coordinate filtering has separate switches for claims and drops. Each switch raises only
		/// its own side's event when set.
		/// </summary>
		bool mapUseCoordFilterForClaims;
		internal bool Map_UseCoordFilterForClaims
		{
			get { lock (settingsLock) { return mapUseCoordFilterForClaims; } }
			set
			{
				lock (settingsLock)
				{
					mapUseCoordFilterForClaims = value;
					OnClaimFilterChanged(new EventArgs());
				}
			}
		}

		bool mapUseCoordFilterForDrops;
		internal bool Map_UseCoordFilterForDrops
		{
			get { lock (settingsLock) { return mapUseCoordFilterForDrops; } }
			set
			{
				lock (settingsLock)
				{
					mapUseCoordFilterForDrops = value;
					OnDropFilterChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Each of the four coordinate bounds follows the same rule as the date bounds. With both
		/// coordinate flags on, one assignment raises two events, ClaimFilterChanged first.
		/// </summary>
		int mapUseCoordFilterX1;
		internal int Map_UseCoordFilterX1
		{
			get { lock (settingsLock) { return mapUseCoordFilterX1; } }
			set
			{
				lock (settingsLock)
				{
					mapUseCoordFilterX1 = value;
					if (mapUseCoordFilterForClaims)
					{
						OnClaimFilterChanged(new EventArgs());
					}
					if (mapUseCoordFilterForDrops)
					{
						OnDropFilterChanged(new EventArgs());
					}
				}
			}
		}

		int mapUseCoordFilterX2;
		internal int Map_UseCoordFilterX2
		{
			get { lock (settingsLock) { return mapUseCoordFilterX2; } }
			set
			{
				lock (settingsLock)
				{
					mapUseCoordFilterX2 = value;
					if (mapUseCoordFilterForClaims)
					{
						OnClaimFilterChanged(new EventArgs());
					}
					if (mapUseCoordFilterForDrops)
					{
						OnDropFilterChanged(new EventArgs());
					}
				}
			}
		}

		int mapUseCoordFilterY1;
		internal int Map_UseCoordFilterY1
		{
			get { lock (settingsLock) { return mapUseCoordFilterY1; } }
			set
			{
				lock (settingsLock)
				{
					mapUseCoordFilterY1 = value;
					if (mapUseCoordFilterForClaims)
					{
						OnClaimFilterChanged(new EventArgs());
					}
					if (mapUseCoordFilterForDrops)
					{
						OnDropFilterChanged(new EventArgs());
					}
				}
			}
		}

		int mapUseCoordFilterY2;
		internal int Map_UseCoordFilterY2
		{
			get { lock (settingsLock) { return mapUseCoordFilterY2; } }
			set
			{
				lock (settingsLock)
				{
					mapUseCoordFilterY2 = value;
					if (mapUseCoordFilterForClaims)
					{
						OnClaimFilterChanged(new EventArgs());
					}
					if (mapUseCoordFilterForDrops)
					{
						OnDropFilterChanged(new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// List of resource indices. When Save builds the hidden-resource text, it treats every
		/// index from 0 up to the server-name count that is missing from this list as hidden.
		/// SetResourceFilter replaces the list and raises ClaimFilterChanged. The getter hands back
		/// the live list, and adding to that list raises nothing.
		/// </summary>
		List<int> resourceFilter = new List<int>();
		internal List<int> GetResourceFilter() { lock (settingsLock) return resourceFilter; }

		internal void SetResourceFilter(List<int> value) { lock (settingsLock) { resourceFilter = value; OnClaimFilterChanged(new EventArgs()); } }

		/// <summary>
		/// Getter only. Load fills this list in place with Clear and Add instead of replacing it,
		/// so a reference taken earlier from the getter sees the loaded ids.
		/// </summary>
		List<int> mapHiddenResourceId = new List<int>();
		internal List<int> Map_HiddenResourceId
		{
			get { lock (settingsLock) { return mapHiddenResourceId; } }
		}
		/// <summary>
		/// Same shape as resourceFilter. Save pairs it with the rule-mod name count when it builds
		/// the hidden-size text.
		/// </summary>
		List<int> sizeFilter = new List<int>();
		internal List<int> GetSizeFilter() { lock (settingsLock) return sizeFilter; }

		internal void SetSizeFilter(List<int> value) { lock (settingsLock) { sizeFilter = value; OnClaimFilterChanged(new EventArgs()); } }

		/// <summary>
		/// Filled in place by Load, like the hidden resource ids, from a comma-separated key.
		/// </summary>
		List<int> mapHiddenSizes = new List<int>();
		internal List<int> Map_HiddenSizes
		{
			get { lock (settingsLock) { return mapHiddenSizes; } }
		}
		/// <summary>
		/// Defaults to false. Setting it raises ClaimFilterChanged only.
		/// </summary>
		bool mapShowOnlyMyClaims;
		internal bool Map_ShowOnlyMyClaims
		{
			get { lock (settingsLock) { return mapShowOnlyMyClaims; } }
			set
			{
				lock (settingsLock)
				{
					mapShowOnlyMyClaims = value;
					OnClaimFilterChanged(new EventArgs());
				}
			}
		}
		/// <summary>
		/// Unlike the resource and size filters, replacing this list raises DropFilterChanged. Load
		/// and Save don't persist it, so it starts empty on each run.
		/// </summary>
		List<int> sessionFilter = new List<int>();
		internal List<int> GetSessionFilter() { lock (settingsLock) return sessionFilter; }
		internal void SetSessionFilter(List<int> value) { lock (settingsLock) { sessionFilter = value; OnDropFilterChanged(new EventArgs()); } }

		/// <summary>
		/// Switches the time-window drop filter on or off and raises DropFilterChanged on every
		/// assignment. The hour count below raises it only while this switch is on.
		/// </summary>
		bool dropsUseLastXHours;
		internal bool Drops_UseLastXHours
		{
			get { lock (settingsLock) { return dropsUseLastXHours; } }
			set
			{
				lock (settingsLock)
				{
					dropsUseLastXHours = value;
					OnDropFilterChanged(new EventArgs());
				}
			}
		}
		/// <summary>
		/// Defaults to 0. Load parses it with the same replacement, styles and culture as the other
		/// doubles, and Save formats it with ReponseQueue.StartFilter(53830).
		/// </summary>
		double dropsLastXHoursValue;
		internal double Drops_LastXHoursValue
		{
			get { lock (settingsLock) { return dropsLastXHoursValue; } }
			set
			{
				lock (settingsLock)
				{
					dropsLastXHoursValue = value;
					if (dropsUseLastXHours)
					{
						OnDropFilterChanged(new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// The three Drops_Show flags default to true. Each raises DropFilterChanged whenever it is
		/// set.
		/// </summary>
		bool dropsShowOre = true;
		internal bool Drops_ShowOre
		{
			get { lock (settingsLock) { return dropsShowOre; } }
			set
			{
				lock (settingsLock)
				{
					dropsShowOre = value;
					OnDropFilterChanged(new EventArgs());
				}
			}
		}
		bool dropsShowEnm = true;
		internal bool Drops_ShowEnm
		{
			get { lock (settingsLock) { return dropsShowEnm; } }
			set
			{
				lock (settingsLock)
				{
					dropsShowEnm = value;
					OnDropFilterChanged(new EventArgs());
				}
			}
		}
		bool dropsShowTre = true;
		internal bool Drops_ShowTre
		{
			get { lock (settingsLock) { return dropsShowTre; } }
			set
			{
				lock (settingsLock)
				{
					dropsShowTre = value;
					OnDropFilterChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Plain locked values with no change event, so code that depends on them has to read them
		/// again to notice a change.
		/// </summary>
		bool mapFollowOnP = true;
		internal bool Map_FollowOnP
		{
			get { lock (settingsLock) { return mapFollowOnP; } }
			set { lock (settingsLock) { mapFollowOnP = value; } }
		}
		bool mapZoomOnP = true;
		internal bool Map_ZoomOnP
		{
			get { lock (settingsLock) { return mapZoomOnP; } }
			set { lock (settingsLock) { mapZoomOnP = value; } }
		}
		double mapZoomOnPLevel = 15;
		internal double Map_ZoomOnPLevel
		{
			get { lock (settingsLock) { return mapZoomOnPLevel; } }
			set { lock (settingsLock) { mapZoomOnPLevel = value; } }
		}
		/// <summary>
		/// Defaults to true and raises DisplayChanged, like the other display-affecting map flags.
		/// </summary>
		bool mapZoomAnimation = true;
		internal bool Map_ZoomAnimation
		{
			get { lock (settingsLock) { return mapZoomAnimation; } }
			set
			{
				lock (settingsLock)
				{
					mapZoomAnimation = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}
		bool mapAlwaysOnTop;
		internal bool Map_AlwaysOnTop
		{
			get { lock (settingsLock) { return mapAlwaysOnTop; } }
			set
			{
				lock (settingsLock)
				{
					mapAlwaysOnTop = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Defaults to 0.8. No event is raised when it is set.
		/// </summary>
		double mapZoomSpeed = 0.8;
		internal double Map_ZoomSpeed
		{
			get { lock (settingsLock) { return mapZoomSpeed; } }
			set { lock (settingsLock) { mapZoomSpeed = value; } }
		}
		bool mapShowClaimTimers = true;
		internal bool Map_ShowClaimTimers
		{
			get { lock (settingsLock) { return mapShowClaimTimers; } }
			set
			{
				lock (settingsLock)
				{
					mapShowClaimTimers = value;
					OnClaimTimersChanged(new EventArgs());
				}
			}
		}
		bool mapShowPerformaceStats = true;
		internal bool Map_ShowPerformaceStats
		{
			get { lock (settingsLock) { return mapShowPerformaceStats; } }
			set
			{
				lock (settingsLock)
				{
					mapShowPerformaceStats = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Plain flag with no event. Load and Save persist it like the other booleans.
		/// </summary>
		bool dropShrinkToClaim = true;
		internal bool Drop_ShrinkToClaim
		{
			get { lock (settingsLock) { return dropShrinkToClaim; } }
			set { lock (settingsLock) { dropShrinkToClaim = value; } }
		}

		/// <summary>
		/// Defaults to true and raises DisplayChanged. Shape and size below raise nothing, while
		/// the deployment radius and deployment coordinates raise DisplayChanged.
		/// </summary>
		bool addonHexGridShow = true;
		internal bool Addon_HexGrid_Show
		{
			get { lock (settingsLock) { return addonHexGridShow; } }
			set
			{
				lock (settingsLock)
				{
					addonHexGridShow = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}
		int addonHexgridShape;
		internal int Addon_Hexgrid_Shape
		{
			get { lock (settingsLock) { return addonHexgridShape; } }
			set { lock (settingsLock) { addonHexgridShape = value; } }
		}
		int addonHexgridSize;
		internal int Addon_Hexgrid_Size
		{
			get { lock (settingsLock) { return addonHexgridSize; } }
			set { lock (settingsLock) { addonHexgridSize = value; } }
		}
		/// <summary>
		/// Stored as float. Load parses a double and narrows it with a cast, so digits beyond float
		/// precision are dropped; for example, 1.23456789012 becomes about 1.2345679.
		/// </summary>
		float addonHexgridDeploymentRadius;
		internal float Addon_Hexgrid_DeploymentRadius
		{
			get { lock (settingsLock) { return addonHexgridDeploymentRadius; } }
			set
			{
				lock (settingsLock)
				{
					addonHexgridDeploymentRadius = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}
		int addonHexgridDeploymentXCoordinate;
		internal int Addon_Hexgrid_DeploymentXCoordinate
		{
			get { lock (settingsLock) { return addonHexgridDeploymentXCoordinate; } }
			set
			{
				lock (settingsLock)
				{
					addonHexgridDeploymentXCoordinate = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}
		int addonHexgridDeploymentYCoordinate;
		internal int Addon_Hexgrid_DeploymentYCoordinate
		{
			get { lock (settingsLock) { return addonHexgridDeploymentYCoordinate; } }
			set
			{
				lock (settingsLock)
				{
					addonHexgridDeploymentYCoordinate = value;
					OnDisplayChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Not loaded or saved. SetExtraOption raises DisplayChanged on each call.
		/// </summary>
		bool extraOption;
		internal bool GetExtraOption() { lock (settingsLock) return extraOption; }
		internal void SetExtraOption(bool value) { lock (settingsLock) { extraOption = value; OnDisplayChanged(new EventArgs()); } }

		#endregion
		#region Voice
		/// <summary>
		/// Twelve voice flags, all defaulting to true and none raising an event. Load sets each one
		/// to true only if its stored text equals ReponseQueue.StartFilter(158). Save writes that
		/// string for true and ReponseQueue.StartFilter(146) for false.
		/// </summary>
		bool voiceEnable = true;
		internal bool Voice_Enable
		{
			get { lock (settingsLock) { return voiceEnable; } }
			set { lock (settingsLock) { voiceEnable = value; } }
		}
		bool voiceFailure = true;
		internal bool Voice_Failure
		{
			get { lock (settingsLock) { return voiceFailure; } }
			set { lock (settingsLock) { voiceFailure = value; } }
		}
		bool voiceWarning = true;
		internal bool Voice_Warning
		{
			get { lock (settingsLock) { return voiceWarning; } }
			set { lock (settingsLock) { voiceWarning = value; } }
		}
		bool voiceCongratulations = true;
		internal bool Voice_Congratulations
		{
			get { lock (settingsLock) { return voiceCongratulations; } }
			set { lock (settingsLock) { voiceCongratulations = value; } }
		}
		bool voiceDepleted = true;
		internal bool Voice_Depleted
		{
			get { lock (settingsLock) { return voiceDepleted; } }
			set { lock (settingsLock) { voiceDepleted = value; } }
		}
		bool voiceClaimData = true;
		internal bool Voice_ClaimData
		{
			get { lock (settingsLock) { return voiceClaimData; } }
			set { lock (settingsLock) { voiceClaimData = value; } }
		}
		bool voiceResourceName = true;
		internal bool Voice_ResourceName
		{
			get { lock (settingsLock) { return voiceResourceName; } }
			set { lock (settingsLock) { voiceResourceName = value; } }
		}
		bool voiceDepth = true;
		internal bool Voice_Depth
		{
			get { lock (settingsLock) { return voiceDepth; } }
			set { lock (settingsLock) { voiceDepth = value; } }
		}
		bool voiceSize = true;
		internal bool Voice_Size
		{
			get { lock (settingsLock) { return voiceSize; } }
			set { lock (settingsLock) { voiceSize = value; } }
		}
		bool voiceSizeName = true;
		internal bool Voice_SizeName
		{
			get { lock (settingsLock) { return voiceSizeName; } }
			set { lock (settingsLock) { voiceSizeName = value; } }
		}
		bool voiceDropCoverage = true;
		internal bool Voice_DropCoverage
		{
			get { lock (settingsLock) { return voiceDropCoverage; } }
			set { lock (settingsLock) { voiceDropCoverage = value; } }
		}
		bool voiceValueRange = true;
		internal bool Voice_ValueRange
		{
			get { lock (settingsLock) { return voiceValueRange; } }
			set { lock (settingsLock) { voiceValueRange = value; } }
		}

		/// <summary>
		/// The eight integer pairs from here on are loaded and saved through ReadIntSetting and
		/// WriteIntSetting with their defaults. A non-numeric config value turns into 0, not the
		/// default.
		/// </summary>
		int positionRegionX = 160;
		internal int GetPositionRegionX() { lock (settingsLock) return positionRegionX; }
		internal void SetPositionRegionX(int value) { lock (settingsLock) { positionRegionX = value; } }

		int positionRegionY = 36;
		internal int GetPositionRegionY() { lock (settingsLock) return positionRegionY; }
		internal void SetPositionRegionY(int value) { lock (settingsLock) { positionRegionY = value; } }

		int positionRegionWidth = 95;
		internal int GetPositionRegionWidth() { lock (settingsLock) return positionRegionWidth; }
		internal void SetPositionRegionWidth(int value) { lock (settingsLock) { positionRegionWidth = value; } }

		int positionRegionHeight = 19;
		internal int GetPositionRegionHeight() { lock (settingsLock) return positionRegionHeight; }
		internal void SetPositionRegionHeight(int value) { lock (settingsLock) { positionRegionHeight = value; } }

		int secondRegionX = 65;
		internal int GetSecondRegionX() { lock (settingsLock) return secondRegionX; }
		internal void SetSecondRegionX(int value) { lock (settingsLock) { secondRegionX = value; } }

		int secondRegionY = 36;
		internal int GetSecondRegionY() { lock (settingsLock) return secondRegionY; }
		internal void SetSecondRegionY(int value) { lock (settingsLock) { secondRegionY = value; } }

		int secondRegionWidth = 100;
		internal int GetSecondRegionWidth() { lock (settingsLock) return secondRegionWidth; }
		internal void SetSecondRegionWidth(int value) { lock (settingsLock) { secondRegionWidth = value; } }

		int secondRegionHeight = 19;
		internal int GetSecondRegionHeight() { lock (settingsLock) return secondRegionHeight; }
		internal void SetSecondRegionHeight(int value) { lock (settingsLock) { secondRegionHeight = value; } }

		/// <summary>
		/// The error folder's default comes from ReponseQueue.StartFilter when the instance is
		/// constructed, while the success folder starts empty. Load replaces either one when its
		/// key is present.
		/// </summary>
		string imageErrorFolder = ReponseQueue.StartFilter(54158);
		internal string Image_ErrorFolder { get { lock (settingsLock) return imageErrorFolder; } set { lock (settingsLock) { imageErrorFolder = value; } } }
		string imageSuccessFolder = "";
		internal string Image_SuccessFolder { get { lock (settingsLock) return imageSuccessFolder; } set { lock (settingsLock) { imageSuccessFolder = value; } } }

		int imageJpegQuality = 80;  // jpeg quality 0-100
		/// <summary>
		/// No clamping is applied. Load stores whatever int.TryParse yields, so 150 stays 150 and
		/// non-numeric text gives 0.
		/// </summary>
		internal int Image_JpegQuality { get { lock (settingsLock) return imageJpegQuality; } set { lock (settingsLock) { imageJpegQuality = value; } } }
		bool screenshotEnable;
		internal bool Screenshot_Enable { get { lock (settingsLock) return screenshotEnable; } set { lock (settingsLock) { screenshotEnable = value; } } }
		/// <summary>
		/// Defaults to 0. Load reads it with int.TryParse and Save writes its decimal text.
		/// </summary>
		int screenshotAutoDelay;
		internal int Screenshot_AutoDelay { get { lock (settingsLock) return screenshotAutoDelay; } set { lock (settingsLock) { screenshotAutoDelay = value; } } }
		/// <summary>
		/// Defaults to false. This flag and the JPEG quality below are kept as independent
		/// settings.
		/// </summary>
		bool screenshotIsPng;
		internal bool Screenshot_IsPng { get { lock (settingsLock) return screenshotIsPng; } set { lock (settingsLock) { screenshotIsPng = value; } } }
		int screenshotJpegQuality = 80;  // jpeg quality 0-100
		internal int Screenshot_JpegQuality { get { lock (settingsLock) return screenshotJpegQuality; } set { lock (settingsLock) { screenshotJpegQuality = value; } } }

		#region Initialize User's Colors

		/// <summary>
		/// Each PlayerColor_ setter raises DisplayChanged. All six defaults are named colors, so
		/// ColorToSettingText saves them by name.
		/// </summary>
		System.Drawing.Color playerColorOre1 = System.Drawing.Color.ForestGreen;
		internal System.Drawing.Color PlayerColor_Ore1
		{
			get { lock (settingsLock) return playerColorOre1; }
			set { lock (settingsLock) { playerColorOre1 = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color playerColorOre2 = System.Drawing.Color.Lime;
		internal System.Drawing.Color PlayerColor_Ore2
		{
			get { lock (settingsLock) return playerColorOre2; }
			set { lock (settingsLock) { playerColorOre2 = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color playerColorEnm1 = System.Drawing.Color.DodgerBlue;
		internal System.Drawing.Color PlayerColor_Enm1
		{
			get { lock (settingsLock) return playerColorEnm1; }
			set { lock (settingsLock) { playerColorEnm1 = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color playerColorEnm2 = System.Drawing.Color.Cyan;
		internal System.Drawing.Color PlayerColor_Enm2
		{
			get { lock (settingsLock) return playerColorEnm2; }
			set { lock (settingsLock) { playerColorEnm2 = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color playerColorTre1 = System.Drawing.Color.Pink;
		internal System.Drawing.Color PlayerColor_Tre1
		{
			get { lock (settingsLock) return playerColorTre1; }
			set { lock (settingsLock) { playerColorTre1 = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color playerColorTre2 = System.Drawing.Color.HotPink;
		internal System.Drawing.Color PlayerColor_Tre2
		{
			get { lock (settingsLock) return playerColorTre2; }
			set { lock (settingsLock) { playerColorTre2 = value; OnDisplayChanged(new EventArgs()); } }
		}

		/// <summary>
		/// The DropColor_ setters raise DropColorsChanged instead of DisplayChanged. Their defaults
		/// match the six player colors above.
		/// </summary>
		System.Drawing.Color dropColorOre1 = System.Drawing.Color.ForestGreen;
		internal System.Drawing.Color DropColor_Ore1
		{
			get { lock (settingsLock) return dropColorOre1; }
			set { lock (settingsLock) { dropColorOre1 = value; OnDropColorsChanged(new EventArgs()); } }
		}
		System.Drawing.Color dropColorOre2 = System.Drawing.Color.Lime;
		internal System.Drawing.Color DropColor_Ore2
		{
			get { lock (settingsLock) return dropColorOre2; }
			set { lock (settingsLock) { dropColorOre2 = value; OnDropColorsChanged(new EventArgs()); } }
		}
		System.Drawing.Color dropColorEnm1 = System.Drawing.Color.DodgerBlue;
		internal System.Drawing.Color DropColor_Enm1
		{
			get { lock (settingsLock) return dropColorEnm1; }
			set { lock (settingsLock) { dropColorEnm1 = value; OnDropColorsChanged(new EventArgs()); } }
		}
		System.Drawing.Color dropColorEnm2 = System.Drawing.Color.Cyan;
		internal System.Drawing.Color DropColor_Enm2
		{
			get { lock (settingsLock) return dropColorEnm2; }
			set { lock (settingsLock) { dropColorEnm2 = value; OnDropColorsChanged(new EventArgs()); } }
		}
		System.Drawing.Color dropColorTre1 = System.Drawing.Color.Pink;
		internal System.Drawing.Color DropColor_Tre1
		{
			get { lock (settingsLock) return dropColorTre1; }
			set { lock (settingsLock) { dropColorTre1 = value; OnDropColorsChanged(new EventArgs()); } }
		}
		System.Drawing.Color dropColorTre2 = System.Drawing.Color.HotPink;
		internal System.Drawing.Color DropColor_Tre2
		{
			get { lock (settingsLock) return dropColorTre2; }
			set { lock (settingsLock) { dropColorTre2 = value; OnDropColorsChanged(new EventArgs()); } }
		}

		/// <summary>
		/// These two also raise DropColorsChanged, even though they carry the MapColor_ prefix.
		/// </summary>
		System.Drawing.Color mapColorDropToClaim1 = System.Drawing.Color.Red;
		internal System.Drawing.Color MapColor_DropToClaim1
		{
			get { lock (settingsLock) return mapColorDropToClaim1; }
			set { lock (settingsLock) { mapColorDropToClaim1 = value; OnDropColorsChanged(new EventArgs()); } }
		}
		System.Drawing.Color mapColorDropToClaim2 = System.Drawing.Color.Gold;
		internal System.Drawing.Color MapColor_DropToClaim2
		{
			get { lock (settingsLock) return mapColorDropToClaim2; }
			set { lock (settingsLock) { mapColorDropToClaim2 = value; OnDropColorsChanged(new EventArgs()); } }
		}

		/// <summary>
		/// Color.FromArgb values are not known colors, even when their components match a named
		/// color. ColorToSettingText therefore writes these four hex-grid colors in the component
		/// form rather than by name.
		/// </summary>
		System.Drawing.Color mapColorHexGridGrid = System.Drawing.Color.FromArgb(255, 225, 0);
		internal System.Drawing.Color MapColor_HexGrid_Grid
		{
			get { lock (settingsLock) return mapColorHexGridGrid; }
			set { lock (settingsLock) { mapColorHexGridGrid = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color mapColorHexGridVector = System.Drawing.Color.FromArgb(0, 255, 225);
		internal System.Drawing.Color MapColor_HexGrid_Vector
		{
			get { lock (settingsLock) return mapColorHexGridVector; }
			set { lock (settingsLock) { mapColorHexGridVector = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color mapColorHexGridDistX = System.Drawing.Color.FromArgb(255, 225, 0);
		internal System.Drawing.Color MapColor_HexGrid_DistX
		{
			get { lock (settingsLock) return mapColorHexGridDistX; }
			set { lock (settingsLock) { mapColorHexGridDistX = value; OnDisplayChanged(new EventArgs()); } }
		}
		System.Drawing.Color mapColorHexGridDistY = System.Drawing.Color.FromArgb(255, 225, 0);
		internal System.Drawing.Color MapColor_HexGrid_DistY
		{
			get { lock (settingsLock) return mapColorHexGridDistY; }
			set { lock (settingsLock) { mapColorHexGridDistY = value; OnDisplayChanged(new EventArgs()); } }
		}

		/// <summary>
		/// Per-resource colors, indexed like resourceFilter. Load rebuilds the list from numbered
		/// keys and ends it with an AntiqueWhite entry when the sequence stops before 999. Save
		/// writes one key per server name and fills any missing entries with AntiqueWhite.
		/// </summary>
		List<System.Drawing.Color> resourceColors = new List<System.Drawing.Color>();
		internal List<System.Drawing.Color> GetResourceColors() { lock (settingsLock) return resourceColors; }
		internal void SetResourceColors(List<System.Drawing.Color> value) { lock (settingsLock) { resourceColors = value; } }


		#endregion

		#endregion



		#endregion

		#region load stolen from configurationQueue
		/// <summary>
		/// Copies each key present in the appSettings section into its property; absent keys leave
		/// the current value alone. It returns true when every step completes. Any exception not
		/// caught inside, such as a KeysConverter or ColorConverter failing on bad text, jumps to
		/// the outer catch. In that case later keys are not read, values already assigned stay, and
		/// the method returns false.
		/// </summary>
		internal bool Load()
		{
			try
			{
				double doubleValue;
				int intValue;
				DateTime dateValue;
				// Both converters are created once and reused for every key-binding and color
				// conversion below.
				System.Drawing.ColorConverter colorConverter = new System.Drawing.ColorConverter();
				KeysConverter keysConverter = new KeysConverter();
				// Each key is looked up once for the null check and again for its value. A key
				// present with an empty value still passes the check.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48884)] != null)
				{
					// This comparison is inequality, unlike the other flags. The stored text
					// ReponseQueue.StartFilter(158) passes false to SetHotKeysOn, and any other
					// text passes true.
					PredicateCandidate.keyBindings.SetHotKeysOn(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48884)] != ReponseQueue.StartFilter(158));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48908)] != null)
				{
					// KeysConverter.ConvertFromString throws on text it can't map to a Keys value.
					// That exception ends Load through the outer catch before any login or window
					// setting is read.
					PredicateCandidate.keyBindings.SetOreDropKey((Keys)keysConverter.ConvertFromString(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48908)]));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48942)] != null)
				{
					PredicateCandidate.keyBindings.SetEnemyDropKey((Keys)keysConverter.ConvertFromString(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48942)]));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48976)] != null)
				{
					PredicateCandidate.keyBindings.SetTreasureDropKey((Keys)keysConverter.ConvertFromString(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48976)]));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49010)] != null)
				{
					PredicateCandidate.keyBindings.SetCaptureKey((Keys)keysConverter.ConvertFromString(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49010)]));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49048)] != null)
				{
					PredicateCandidate.keyBindings.SetClaimTimerKey((Keys)keysConverter.ConvertFromString(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49048)]));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49076)] != null)
				{
					PredicateCandidate.keyBindings.SetRunUpdateKey((Keys)keysConverter.ConvertFromString(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49076)]));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49110)] != null)
				{
					Login_UserName = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49110)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49142)] != null)
				{
					Login_Password = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49142)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49174)] != null)
				{
					// Flags use string equality with ReponseQueue.StartFilter(158). Exactly that
					// text means true; anything else, including the same letters in a different
					// case, means false.
					Login_AutoLog = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49174)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49204)] != null)
				{
					Auto_Position = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49204)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49234)] != null)
				{
					Auto_Drops = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49234)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49258)] != null)
				{
					Auto_Claims = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49258)] == ReponseQueue.StartFilter(158);
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49284)] != null)
				{
					// The boolean result of TryParse is ignored. On failure intValue is 0, and
					// that 0 is assigned.
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49284)], out intValue);
					Auto_SampleFrequencyMs = intValue;
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49332)] != null)
				{
					// Window strings are copied verbatim. Their six-field format is checked only
					// when ApplyWindowPosition uses them.
					Window_Position_Main = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49332)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49376)] != null)
				{
					Window_Position_Map = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49376)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49418)] != null)
				{
					Window_Position_Filters = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49418)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49468)] != null)
				{
					Window_Position_Tools = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49468)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49514)] != null)
				{
					Window_Position_Runs = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49514)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49558)] != null)
				{
					Window_Position_Stats = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49558)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49604)] != null)
				{
					Window_Position_Store = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49604)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49650)] != null)
				{
					Window_Position_Settings = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49650)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49702)] != null)
				{
					Window_Position_PeriodicTable = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49702)];
				}
				// Each array keeps its length, and stored parts fill only its existing slots. The
				// result is assigned back through the setter, which here stores the same array
				// reference again.
				Player_OreRadius = ReadDoubleArraySetting(ReponseQueue.StartFilter(49764), Player_OreRadius);
				Player_EnmRadius = ReadDoubleArraySetting(ReponseQueue.StartFilter(49800), Player_EnmRadius);
				Player_TreRadius = ReadDoubleArraySetting(ReponseQueue.StartFilter(49836), Player_TreRadius);
				Player_OreCost = ReadDoubleArraySetting(ReponseQueue.StartFilter(49872), Player_OreCost);
				Player_EnmCost = ReadDoubleArraySetting(ReponseQueue.StartFilter(49904), Player_EnmCost);
				Player_TreCost = ReadDoubleArraySetting(ReponseQueue.StartFilter(49936), Player_TreCost);
				// ReadIntSetting runs before the setter's range check. An out-of-range stored index
				// therefore ends up as 0.
				Player_ActiveToolSet = ReadIntSetting(ReponseQueue.StartFilter(49968), Player_ActiveToolSet);
				// The names replace the whole array, so their count can differ from the five radii
				// and costs.
				Player_ToolNames = ReadStringArraySetting(ReponseQueue.StartFilter(50012), Player_ToolNames);

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50048)] != null)
				{
					// Before parsing, every occurrence of ReponseQueue.StartFilter(16392) is
					// replaced by ReponseQueue.StartFilter(50094). The text is then parsed with a
					// fixed culture built from ReponseQueue.StartFilter(50100) instead of the
					// user's culture, so the same stored text gives the same number on any
					// machine. The style flags allow signs, parentheses, an exponent and a
					// currency symbol, but not thousands separators. On failure doubleValue is 0,
					// and that 0 is assigned.
					double.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50048)].Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)), System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowCurrencySymbol, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), out doubleValue);
					// Assigning through the setter raises DisplayChanged during Load.
					Player_SpecialZoneDiv = doubleValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50114)] != null)
				{
					Player_SpecialZoneZoom = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50114)] == ReponseQueue.StartFilter(158);
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50162)] != null)
				{
					double.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50162)].Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)), System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowCurrencySymbol, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), out doubleValue);
					// This assignment raises no event, because this setter has none.
					Player_ClaimToDropMatchXHours = doubleValue;
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50224)] != null)
				{
					Image_ErrorFolder = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50224)];
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50262)] != null)
				{
					Image_SuccessFolder = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50262)];
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50304)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50304)], out intValue);
					// Whatever int.TryParse produced is stored, with no check against the 0 to 100
					// range.
					Image_JpegQuality = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50342)] != null)
				{
					Screenshot_Enable = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50342)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50380)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50380)], out intValue);
					Screenshot_AutoDelay = intValue;
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50424)] != null)
				{
					Screenshot_IsPng = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50424)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50460)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50460)], out intValue);
					Screenshot_JpegQuality = intValue;
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50508)] != null)
				{
					// The claim and drop date flags are loaded before the two date bounds. That
					// order makes the bound setters raise events according to the stored flags.
					Map_UseDateFilterForClaims = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50508)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50564)] != null)
				{
					Map_UseDateFilterForDrops = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50564)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50618)] != null)
				{
					// DateTime.TryParse uses the current culture. On failure it yields
					// DateTime.MinValue, which is then assigned as the bound.
					DateTime.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50618)], out dateValue);
					Map_UseDateFilterFrom = dateValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50664)] != null)
				{
					DateTime.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50664)], out dateValue);
					Map_UseDateFilterTill = dateValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50710)] != null)
				{
					// Assigning the depth flag raises ClaimFilterChanged whatever its value. The
					// two depth bounds that follow raise it again only when the flag came out
					// true.
					Map_UseDepthFilter = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50710)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50750)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50750)], out intValue);
					Map_UseDepthFilterFrom = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50798)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50798)], out intValue);
					Map_UseDepthFilterTill = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50846)] != null)
				{
					Map_UseCoordFilterForClaims = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50846)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50904)] != null)
				{
					Map_UseCoordFilterForDrops = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50904)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50960)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50960)], out intValue);
					// Each coordinate bound follows the two coordinate flags loaded just above, so
					// each assignment may raise zero, one or two events.
					Map_UseCoordFilterX1 = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51004)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51004)], out intValue);
					Map_UseCoordFilterX2 = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51048)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51048)], out intValue);
					Map_UseCoordFilterY1 = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51092)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51092)], out intValue);
					Map_UseCoordFilterY2 = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51136)] != null)
				{
					Map_ShowOnlyMyClaims = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51136)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51180)] != null)
				{
					Map_FollowOnP = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51180)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51210)] != null)
				{
					Map_ZoomOnP = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51210)] == ReponseQueue.StartFilter(158);
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51236)] != null)
				{
					double.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51236)].Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)), System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowCurrencySymbol, new CultureInfo(ReponseQueue.StartFilter(50100), false), out doubleValue);
					// No event is raised for the zoom level. Unparseable text still sets it to 0.
					Map_ZoomOnPLevel = doubleValue;
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51272)] != null)
				{
					Map_ZoomAnimation = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51272)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51310)] != null)
				{
					Map_AlwaysOnTop = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51310)] == ReponseQueue.StartFilter(158);
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51344)] != null)
				{
					double.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51344)].Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)), System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowCurrencySymbol, new CultureInfo(ReponseQueue.StartFilter(50100), false), out doubleValue);
					Map_ZoomSpeed = doubleValue;
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51374)] != null)
				{
					Map_ShowClaimTimers = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51374)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51416)] != null)
				{
					Map_ShowPerformaceStats = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51416)] ==					ReponseQueue.StartFilter(158);
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51466)] != null)
				{
					Drop_ShrinkToClaim = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51466)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51506)] != null)
				{
					Addon_HexGrid_Show = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51506)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51546)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51546)], out intValue);
					Addon_Hexgrid_Shape = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51588)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51588)], out intValue);
					Addon_Hexgrid_Size = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51628)] != null)
				{
					double.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51628)].Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)), System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowCurrencySymbol, new CultureInfo(ReponseQueue.StartFilter(50100), false), out doubleValue);
					// The cast narrows the parsed double to float before the setter raises
					// DisplayChanged.
					Addon_Hexgrid_DeploymentRadius = (float)doubleValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51692)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51692)], out intValue);
					Addon_Hexgrid_DeploymentXCoordinate = intValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51766)] != null)
				{
					int.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51766)], out intValue);
					Addon_Hexgrid_DeploymentYCoordinate = intValue;
				}

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51840)] != null)
				{
					Voice_Enable = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51840)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51868)] != null)
				{
					Voice_Failure = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51868)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51898)] != null)
				{
					Voice_Warning = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51898)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51928)] != null)
				{
					Voice_Congratulations = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51928)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51974)] != null)
				{
					Voice_Depleted = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51974)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52006)] != null)
				{
					Voice_ClaimData = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52006)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52040)] != null)
				{
					Voice_ResourceName = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52040)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52080)] != null)
				{
					Voice_Depth = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52080)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52106)] != null)
				{
					Voice_Size = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52106)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52130)] != null)
				{
					Voice_SizeName = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52130)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52162)] != null)
				{
					Voice_DropCoverage = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52162)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52202)] != null)
				{
					Voice_ValueRange = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52202)] ==					ReponseQueue.StartFilter(158);
				}

				// Each region value passes its current value in as the fallback, so an absent key
				// stores the same value again through the setter.
				SetPositionRegionX(ReadIntSetting(ReponseQueue.StartFilter(52238), GetPositionRegionX()));
				SetPositionRegionY(ReadIntSetting(ReponseQueue.StartFilter(52290), GetPositionRegionY()));
				SetPositionRegionWidth(ReadIntSetting(ReponseQueue.StartFilter(52342), GetPositionRegionWidth()));
				SetPositionRegionHeight(ReadIntSetting(ReponseQueue.StartFilter(52390), GetPositionRegionHeight()));
				SetSecondRegionX(ReadIntSetting(ReponseQueue.StartFilter(52438), GetSecondRegionX()));
				SetSecondRegionY(ReadIntSetting(ReponseQueue.StartFilter(52490), GetSecondRegionY()));
				SetSecondRegionWidth(ReadIntSetting(ReponseQueue.StartFilter(52542), GetSecondRegionWidth()));
				SetSecondRegionHeight(ReadIntSetting(ReponseQueue.StartFilter(52590), GetSecondRegionHeight()));

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52638)] != null)
				{
					Drops_UseLastXHours = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52638)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52680)] != null)
				{
					double.TryParse(System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52680)].Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)),
						System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowCurrencySymbol, new CultureInfo(ReponseQueue.StartFilter(50100), false), out doubleValue);
					// The setter raises DropFilterChanged here only if Drops_UseLastXHours, loaded
					// just before, came out true.
					Drops_LastXHoursValue = doubleValue;
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52726)] != null)
				{
					Drops_ShowOre = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52726)] ==					ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52756)] != null)
				{
					Drops_ShowEnm = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52756)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52786)] != null)
				{
					Drops_ShowTre = System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52786)] == ReponseQueue.StartFilter(158);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52816)] != null)
				{
					// ColorConverter reads either a color name or a component list, using the
					// fixed culture. Text it can't read throws and ends Load through the outer
					// catch, so the remaining colors and the resource colors keep their current
					// values.
					PlayerColor_Ore1 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52816)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52852)] != null)
				{
					PlayerColor_Ore2 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52852)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52888)] != null)
				{
					PlayerColor_Enm1 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52888)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52924)] != null)
				{
					PlayerColor_Enm2 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52924)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52960)] != null)
				{
					PlayerColor_Tre1 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52960)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52996)] != null)
				{
					PlayerColor_Tre2 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52996)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53032)] != null)
				{
					DropColor_Ore1 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53032)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53064)] != null)
				{
					DropColor_Ore2 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53064)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53096)] != null)
				{
					DropColor_Enm1 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53096)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53128)] != null)
				{
					DropColor_Enm2 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53128)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53160)] != null)
				{
					DropColor_Tre1 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53160)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53192)] != null)
				{
					DropColor_Tre2 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53192)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53224)] != null)
				{
					MapColor_DropToClaim1 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53224)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53270)] != null)
				{
					MapColor_DropToClaim2 = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53270)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53316)] != null)
				{
					MapColor_HexGrid_Grid = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53316)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53362)] != null)
				{
					MapColor_HexGrid_Vector = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53362)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53412)] != null)
				{
					MapColor_HexGrid_DistX = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53412)]);
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53460)] != null)
				{
					MapColor_HexGrid_DistY = (System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53460)]);
				}
				// A new list is built here, and the stored list is replaced only after the loop
				// has finished.
				List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
				// Reads numbered keys, made of the ReponseQueue.StartFilter(53508) prefix followed
				// by 0, 1, 2 and so on, until the first number that is missing. For example, with
				// keys 0, 1 and 2 present and 3 missing, the list gets three parsed colors plus
				// one AntiqueWhite.
				for (int index = 0; index < 999; index++)
				{
					try
					{
						if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53508) + index.ToString()] != null)
						{
							colors.Add((System.Drawing.Color)colorConverter.ConvertFromString(null, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53508) + index.ToString()]));
						}
						else
						{
							// Marks the end of the sequence with an AntiqueWhite entry. Setting
							// index to 1000, followed by the loop's increment to 1001, ends the
							// loop.
							colors.Add(System.Drawing.Color.AntiqueWhite);
							index = 1000;
						}
					}
					catch (Exception ex)
					{
						// A bad color text is reported in a modal message box, so Load waits until
						// the user closes it. That key adds no entry, so every later color moves
						// down one position; for example, if key 1 fails, key 2's color lands at
						// index 1. The loop then continues with the next number.
						System.Windows.Forms.MessageBox.Show(ReponseQueue.StartFilter(53524) + index.ToString() + ReponseQueue.StartFilter(53540) + ex.ToString());
					}
				}
				// Replaces the list reference. Lists obtained earlier from GetResourceColors keep
				// the old colors.
				SetResourceColors(colors);

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53636)] != null)
				{
					// The list is cleared only when the key exists; otherwise it keeps whatever it
					// already held.
					mapHiddenResourceId.Clear();
					// Removes every ReponseQueue.StartFilter(8496) occurrence, then splits on
					// commas. Parts that don't parse as integers are skipped, and duplicate ids
					// are kept.
					foreach (string part in System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53636)].Replace(ReponseQueue.StartFilter(8496),"").Split(new char[] { ',' }))
					{
						int id = 0;
						if (int.TryParse(part, out id)){ mapHiddenResourceId.Add(id); }
					}
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53680)] != null)
				{
					// Same in-place refill as the resource ids, applied to the hidden sizes list.
					mapHiddenSizes.Clear();
					foreach (string part in System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53680)].Replace(ReponseQueue.StartFilter(8496), "").Split(new char[] { ',' }))
					{
						int size = 0;
						if (int.TryParse(part, out size)) { mapHiddenSizes.Add(size); }
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				// Writes a fixed trace message and passes the exception to
				// PredicateCandidate.LogError with code 1200. The caller sees only the false
				// result.
				System.Diagnostics.Trace.WriteLine(ReponseQueue.StartFilter(53714));
				PredicateCandidate.LogError(1200, ex);
				return false;
			}
		}

		
		/// <summary>
		/// Splits the stored text on '|' and parses each part into the matching slot of current, up
		/// to its length. Extra parts are ignored, and missing parts leave their slots unchanged. A
		/// part that fails to parse writes 0 into its slot. For example, with current {54, 54, 54,
		/// 54, 54} and stored text 60|x, the result is {60, 0, 54, 54, 54}.
		/// </summary>
		double[] ReadDoubleArraySetting(string key, double[] current)
		{
			// result is the same array as current, not a copy, so the caller's array is changed even
			// before the return.
			double[] result = current;
			if (System.Configuration.ConfigurationManager.AppSettings[key] != null)
			{
				string[] parts = System.Configuration.ConfigurationManager.AppSettings[key].Split(new char[] { '|' });
				int index = 0;
				foreach (var part in parts)
				{
					if (index < result.Length)
					{
						// Uses the same replacement, styles and fixed culture as the single
						// doubles in Load. Parsing directly into result[index] is what changes the
						// caller's array.
						double.TryParse(part.Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)), System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowTrailingSign | System.Globalization.NumberStyles.AllowParentheses | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent | System.Globalization.NumberStyles.AllowCurrencySymbol, new System.Globalization.CultureInfo(ReponseQueue.StartFilter(50100), false), out result[index]);
						// index advances even when parsing fails, so each later part still lands
						// in its own slot.
						index++;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Unlike ReadDoubleArraySetting, this replaces the whole array. A stored "a|b" yields two names
		/// whatever the previous length was.
		/// </summary>
		string[] ReadStringArraySetting(string key, string[] current)
		{
			string[] result = current;
			if (System.Configuration.ConfigurationManager.AppSettings[key] != null)
			{
				result = System.Configuration.ConfigurationManager.AppSettings[key].Split(new char[] { '|' });
			}
			return result;
		}
		/// <summary>
		/// Returns fallback only when the key is absent. A present key always goes through
		/// int.TryParse, which leaves 0 on failure.
		/// </summary>
		int ReadIntSetting(string key, int fallback)
		{
			int result = fallback;
			if (System.Configuration.ConfigurationManager.AppSettings[key] != null)
			{
				int.TryParse(System.Configuration.ConfigurationManager.AppSettings[key], out result);
			}
			return result;
		}


		/// <summary>
		/// Opens the executable's configuration, updates or adds one key per setting, writes the
		/// file and refreshes the cached section. Whether a key is updated or added depends on the
		/// cached ConfigurationManager.AppSettings view, while the changes go into the separately
		/// opened config object. If any step before config.Save throws, nothing is written to disk
		/// and the method returns false.
		/// </summary>
		internal bool Save()
		{
			try
			{
				System.Windows.Forms.KeysConverter keysConverter = new System.Windows.Forms.KeysConverter();

				// ConfigurationUserLevel.None opens the application-wide configuration that
				// belongs to the executable, not a per-user file.
				System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

				// This update-or-add pattern is used for every key: Settings[key] is assigned when
				// the cached view has the key, and Add creates it otherwise.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49110)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49110)].Value = Login_UserName; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49110), Login_UserName); }
				// The password is written as plain text, in the same form Load reads it.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49142)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49142)].Value = Login_Password; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49142), Login_Password); }

				// Booleans are written as ReponseQueue.StartFilter(158) or
				// ReponseQueue.StartFilter(146). Load treats only the first text as true.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49174)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49174)].Value = Login_AutoLog ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49174), Login_AutoLog ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49204)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49204)].Value = Auto_Position ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49204), Auto_Position ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49234)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49234)].Value = Auto_Drops ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49234), Auto_Drops ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49258)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49258)].Value = Auto_Claims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49258), Auto_Claims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }

				// Written as the integer's plain decimal text, which Load reads back with
				// int.TryParse.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49284)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49284)].Value = Auto_SampleFrequencyMs.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49284), Auto_SampleFrequencyMs.ToString()); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49332)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49332)].Value = Window_Position_Main; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49332), Window_Position_Main); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49376)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49376)].Value = Window_Position_Map; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49376), Window_Position_Map); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49418)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49418)].Value = Window_Position_Filters; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49418), Window_Position_Filters); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49468)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49468)].Value = windowPositionTools; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49468), windowPositionTools); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49514)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49514)].Value = Window_Position_Runs; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49514), Window_Position_Runs); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49558)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49558)].Value = Window_Position_Stats; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49558), Window_Position_Stats); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49604)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49604)].Value = Window_Position_Store; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49604), Window_Position_Store); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49650)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49650)].Value = Window_Position_Settings; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49650), Window_Position_Settings); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49702)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49702)].Value = Window_Position_PeriodicTable; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49702), Window_Position_PeriodicTable); }

				#region adopted from map form
				// Key bindings come from PredicateCandidate.keyBindings and are written as
				// KeysConverter text, the form Load converts back with ConvertFromString.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48908)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(48908)].Value = keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetOreDropKey()); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(48908), keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetOreDropKey())); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48942)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(48942)].Value = keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetEnemyDropKey()); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(48942), keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetEnemyDropKey())); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(48976)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(48976)].Value = keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetTreasureDropKey()); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(48976), keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetTreasureDropKey())); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49010)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49010)].Value = keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetCaptureKey()); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49010), keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetCaptureKey())); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49048)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49048)].Value = keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetClaimTimerKey()); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49048), keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetClaimTimerKey())); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(49076)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(49076)].Value = keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetRunUpdateKey()); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(49076), keysConverter.ConvertToString(PredicateCandidate.keyBindings.GetRunUpdateKey())); }
				#endregion

				// Radii and costs use different format strings. Each element goes through
				// double.ToString with that format.
				WriteDoubleArraySetting(config, ReponseQueue.StartFilter(49764), Player_OreRadius, ReponseQueue.StartFilter(53830));
				WriteDoubleArraySetting(config, ReponseQueue.StartFilter(49800), Player_EnmRadius, ReponseQueue.StartFilter(53830));
				WriteDoubleArraySetting(config, ReponseQueue.StartFilter(49836), Player_TreRadius, ReponseQueue.StartFilter(53830));

				WriteDoubleArraySetting(config, ReponseQueue.StartFilter(49872), Player_OreCost, ReponseQueue.StartFilter(53838));
				WriteDoubleArraySetting(config, ReponseQueue.StartFilter(49904), Player_EnmCost, ReponseQueue.StartFilter(53838));
				WriteDoubleArraySetting(config, ReponseQueue.StartFilter(49936), Player_TreCost, ReponseQueue.StartFilter(53838));

				// Writes the current index, which the setter has kept within the arrays' bounds or
				// reset to 0.
				WriteIntSetting(config, ReponseQueue.StartFilter(49968), Player_ActiveToolSet);
				// Names are written whatever their count. ReadStringArraySetting later restores
				// the same number of names.
				WriteStringArraySetting(config, ReponseQueue.StartFilter(50012), Player_ToolNames);

				// Formats with ReponseQueue.StartFilter(53838), then applies the same character
				// replacement Load applies before parsing.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50048)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50048)].Value = Player_SpecialZoneDiv.ToString(ReponseQueue.StartFilter(53838)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50048), Player_SpecialZoneDiv.ToString(ReponseQueue.StartFilter(53838)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094))); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50114)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50114)].Value = Player_SpecialZoneZoom ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50114), Player_SpecialZoneZoom ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				// Uses the ReponseQueue.StartFilter(53830) format, followed by the same character
				// replacement.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50162)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50162)].Value = Player_ClaimToDropMatchXHours.ToString(ReponseQueue.StartFilter(53830)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50162), Player_ClaimToDropMatchXHours.ToString(ReponseQueue.StartFilter(53830)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094))); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50342)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50342)].Value = Screenshot_Enable ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50342), Screenshot_Enable ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50380)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50380)].Value = Screenshot_AutoDelay.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50380), Screenshot_AutoDelay.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50424)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50424)].Value = Screenshot_IsPng ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50424), Screenshot_IsPng ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50460)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50460)].Value = Screenshot_JpegQuality.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50460), Screenshot_JpegQuality.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50508)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50508)].Value = Map_UseDateFilterForClaims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50508), Map_UseDateFilterForClaims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50564)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50564)].Value = Map_UseDateFilterForDrops ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50564), Map_UseDateFilterForDrops ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }

				// Only the date part is written, formatted with ReponseQueue.StartFilter(53846).
				// Any time of day on the filter is dropped, so a bound set to 14:30 reloads at
				// midnight of the same day.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50618)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50618)].Value = Map_UseDateFilterFrom.Date.ToString(ReponseQueue.StartFilter(53846)); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50618), Map_UseDateFilterFrom.Date.ToString(ReponseQueue.StartFilter(53846))); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50664)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50664)].Value = Map_UseDateFilterTill.Date.ToString(ReponseQueue.StartFilter(53846)); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50664), Map_UseDateFilterTill.Date.ToString(ReponseQueue.StartFilter(53846))); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50710)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50710)].Value = Map_UseDepthFilter ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50710), Map_UseDepthFilter ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				// Depth bounds are written as plain integers, matching the int.TryParse reads in
				// Load.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50750)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50750)].Value = Map_UseDepthFilterFrom.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50750), Map_UseDepthFilterFrom.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50798)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50798)].Value = Map_UseDepthFilterTill.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50798), Map_UseDepthFilterTill.ToString()); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50846)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50846)].Value = Map_UseCoordFilterForClaims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50846), Map_UseCoordFilterForClaims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50904)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50904)].Value = Map_UseCoordFilterForDrops ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50904), Map_UseCoordFilterForDrops ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(50960)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(50960)].Value = Map_UseCoordFilterX1.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(50960), Map_UseCoordFilterX1.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51004)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51004)].Value = Map_UseCoordFilterX2.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51004), Map_UseCoordFilterX2.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51048)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51048)].Value = Map_UseCoordFilterY1.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51048), Map_UseCoordFilterY1.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51092)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51092)].Value = Map_UseCoordFilterY2.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51092), Map_UseCoordFilterY2.ToString()); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51136)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51136)].Value = Map_ShowOnlyMyClaims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51136), Map_ShowOnlyMyClaims ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51180)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51180)].Value = Map_FollowOnP ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51180), Map_FollowOnP ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51210)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51210)].Value = Map_ZoomOnP ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51210), Map_ZoomOnP ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51272)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51272)].Value = Map_ZoomAnimation ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51272), Map_ZoomAnimation ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51310)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51310)].Value = Map_AlwaysOnTop ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51310), Map_AlwaysOnTop ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51374)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51374)].Value = Map_ShowClaimTimers ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51374), Map_ShowClaimTimers ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51416)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51416)].Value = Map_ShowPerformaceStats ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51416), Map_ShowPerformaceStats ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51466)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51466)].Value = Drop_ShrinkToClaim ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51466), Drop_ShrinkToClaim ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51506)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51506)].Value = Addon_HexGrid_Show ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51506), Addon_HexGrid_Show ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51546)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51546)].Value = Addon_Hexgrid_Shape.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51546), Addon_Hexgrid_Shape.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51588)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51588)].Value = Addon_Hexgrid_Size.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51588), Addon_Hexgrid_Size.ToString()); }

				// The float radius is formatted with ReponseQueue.StartFilter(53830) and gets the
				// same replacement as the doubles. Load parses it as a double and casts it back to
				// float.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51628)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51628)].Value = Addon_Hexgrid_DeploymentRadius.ToString(ReponseQueue.StartFilter(53830)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51628), Addon_Hexgrid_DeploymentRadius.ToString(ReponseQueue.StartFilter(53830)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094))); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51692)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51692)].Value = Addon_Hexgrid_DeploymentXCoordinate.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51692), Addon_Hexgrid_DeploymentXCoordinate.ToString()); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51766)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51766)].Value = Addon_Hexgrid_DeploymentYCoordinate.ToString(); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51766), Addon_Hexgrid_DeploymentYCoordinate.ToString()); }

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51840)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51840)].Value = Voice_Enable ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51840), Voice_Enable ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51868)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51868)].Value = Voice_Failure ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51868), Voice_Failure ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51898)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51898)].Value = Voice_Warning ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51898), Voice_Warning ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51928)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51928)].Value = Voice_Congratulations ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51928), Voice_Congratulations ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(51974)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(51974)].Value = Voice_Depleted ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(51974), Voice_Depleted ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52006)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52006)].Value = Voice_ClaimData ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52006), Voice_ClaimData ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52040)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52040)].Value = Voice_ResourceName ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52040), Voice_ResourceName ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52080)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52080)].Value = Voice_Depth ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52080), Voice_Depth ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52106)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52106)].Value = Voice_Size ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52106), Voice_Size ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52130)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52130)].Value = Voice_SizeName ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52130), Voice_SizeName ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52162)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52162)].Value = Voice_DropCoverage ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52162), Voice_DropCoverage ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52202)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52202)].Value = Voice_ValueRange ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52202), Voice_ValueRange ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }

				// The eight region values go through WriteIntSetting, which applies the same
				// update-or-add rule as the inline blocks.
				WriteIntSetting(config, ReponseQueue.StartFilter(52238), GetPositionRegionX());
				WriteIntSetting(config, ReponseQueue.StartFilter(52290), GetPositionRegionY());
				WriteIntSetting(config, ReponseQueue.StartFilter(52342), GetPositionRegionWidth());
				WriteIntSetting(config, ReponseQueue.StartFilter(52390), GetPositionRegionHeight());
				WriteIntSetting(config, ReponseQueue.StartFilter(52438), GetSecondRegionX());
				WriteIntSetting(config, ReponseQueue.StartFilter(52490), GetSecondRegionY());
				WriteIntSetting(config, ReponseQueue.StartFilter(52542), GetSecondRegionWidth());
				WriteIntSetting(config, ReponseQueue.StartFilter(52590), GetSecondRegionHeight());

				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52638)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52638)].Value = Drops_UseLastXHours ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52638), Drops_UseLastXHours ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				// Formatted and replaced in the same way as the other single doubles, so Load's
				// parse reverses it.
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52680)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52680)].Value = Drops_LastXHoursValue.ToString(ReponseQueue.StartFilter(53830)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52680), Drops_LastXHoursValue.ToString(ReponseQueue.StartFilter(53830)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094))); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52726)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52726)].Value = Drops_ShowOre ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52726), Drops_ShowOre ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52756)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52756)].Value = Drops_ShowEnm ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52756), Drops_ShowEnm ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(52786)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(52786)].Value = Drops_ShowTre ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146); }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(52786), Drops_ShowTre ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)); }

				// Stores the complement of resourceFilter: every index from 0 up to the
				// server-name count that the filter lacks, each followed by the
				// ReponseQueue.StartFilter(16392) separator. For example, with four names and a
				// filter of {0, 2}, the text becomes 1 and 3 joined by that separator.
				string hiddenResources = "";
				for (int index = 0; index < PredicateCandidate.findsDatabase.serverNames.Length; index++)
				{
					if (!resourceFilter.Contains(index))
					{
						hiddenResources += index.ToString() + ReponseQueue.StartFilter(16392);
					}
				}
				// Cuts at the last separator so no trailing one is stored. When no index is hidden
				// the loop adds nothing, and that unchanged text is stored.
				if (hiddenResources != "")
				{
					hiddenResources = hiddenResources.Remove(hiddenResources.LastIndexOf(ReponseQueue.StartFilter(16392)));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53636)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(53636)].Value = hiddenResources; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(53636), hiddenResources); }

				// Builds the same kind of complement from sizeFilter, this time against the
				// rule-mod name count.
				string hiddenSizes = "";
				for (int index = 0; index < PredicateCandidate.findsDatabase.ruleModNames.Length; index++)
				{
					if (!sizeFilter.Contains(index))
					{
						hiddenSizes += index.ToString() + ReponseQueue.StartFilter(16392);
					}
				}
				if (hiddenSizes != "")
				{
					hiddenSizes = hiddenSizes.Remove(hiddenSizes.LastIndexOf(ReponseQueue.StartFilter(16392)));
				}
				if (System.Configuration.ConfigurationManager.AppSettings[ReponseQueue.StartFilter(53680)] != null) { config.AppSettings.Settings[ReponseQueue.StartFilter(53680)].Value = hiddenSizes; }
				else { config.AppSettings.Settings.Add(ReponseQueue.StartFilter(53680), hiddenSizes); }

				// Writes one color key per server name, using the same numbered keys Load reads.
				// When resourceColors is shorter than the name count, AntiqueWhite fills the gap.
				// Numbered keys beyond the name count are left in the file untouched.
				for (int index = 0; index < PredicateCandidate.findsDatabase.serverNames.Length; index++)
				{
					WriteColorSetting(config, ReponseQueue.StartFilter(53508) + index.ToString(), resourceColors.Count > index ? resourceColors[index] : System.Drawing.Color.AntiqueWhite);
				}

				#region Write user's colors
				WriteColorSetting(config, ReponseQueue.StartFilter(52816), PlayerColor_Ore1);
				WriteColorSetting(config, ReponseQueue.StartFilter(52852), PlayerColor_Ore2);
				WriteColorSetting(config, ReponseQueue.StartFilter(52888), PlayerColor_Enm1);
				WriteColorSetting(config, ReponseQueue.StartFilter(52924), PlayerColor_Enm2);
				WriteColorSetting(config, ReponseQueue.StartFilter(52960), PlayerColor_Tre1);
				WriteColorSetting(config, ReponseQueue.StartFilter(52996), PlayerColor_Tre2);
				WriteColorSetting(config, ReponseQueue.StartFilter(53032), DropColor_Ore1);
				WriteColorSetting(config, ReponseQueue.StartFilter(53064), DropColor_Ore2);
				WriteColorSetting(config, ReponseQueue.StartFilter(53096), DropColor_Enm1);
				WriteColorSetting(config, ReponseQueue.StartFilter(53128), DropColor_Enm2);
				WriteColorSetting(config, ReponseQueue.StartFilter(53160), DropColor_Tre1);
				WriteColorSetting(config, ReponseQueue.StartFilter(53192), DropColor_Tre2);
				WriteColorSetting(config, ReponseQueue.StartFilter(53224), MapColor_DropToClaim1);
				WriteColorSetting(config, ReponseQueue.StartFilter(53270), MapColor_DropToClaim2);
				WriteColorSetting(config, ReponseQueue.StartFilter(53316), MapColor_HexGrid_Grid);
				WriteColorSetting(config, ReponseQueue.StartFilter(53362), MapColor_HexGrid_Vector);
				WriteColorSetting(config, ReponseQueue.StartFilter(53412), MapColor_HexGrid_DistX);
				WriteColorSetting(config, ReponseQueue.StartFilter(53460), MapColor_HexGrid_DistY);
				#endregion

				// ConfigurationSaveMode.Full writes all properties of the configuration to the
				// file, not only those that changed.
				config.Save(System.Configuration.ConfigurationSaveMode.Full);
				// Forces the named section to be read from the file again on next access. Later
				// ConfigurationManager reads, including the existence checks in the next Save,
				// then see the file as just written.
				System.Configuration.ConfigurationManager.RefreshSection(ReponseQueue.StartFilter(53870));

				return true;
			}
			catch (Exception ex)
			{
				// Writes a fixed trace line and passes the exception to
				// PredicateCandidate.LogoutIterator with a fixed message. Callers learn of the
				// failure only from the false result.
				System.Diagnostics.Trace.WriteLine(ReponseQueue.StartFilter(53896));
				PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(53966), ex);
				return false;
			}
		}
		/// <summary>
		/// Update-or-add for one color key, with the value produced by ColorToSettingText.
		/// </summary>
		private void WriteColorSetting(System.Configuration.Configuration config, string key, System.Drawing.Color color)
		{
			if (System.Configuration.ConfigurationManager.AppSettings[key] != null) { config.AppSettings.Settings[key].Value = ColorToSettingText(color); }
			else { config.AppSettings.Settings.Add(key, ColorToSettingText(color)); }
		}

		/// <summary>
		/// Same update-or-add pattern, storing the integer's decimal text, which ReadIntSetting
		/// reads back.
		/// </summary>
		private void WriteIntSetting(System.Configuration.Configuration config, string key, int value)
		{
			if (System.Configuration.ConfigurationManager.AppSettings[key] != null) { config.AppSettings.Settings[key].Value = value.ToString(); }
			else { config.AppSettings.Settings.Add(key, value.ToString()); }
		}
		/// <summary>
		/// Formats each element with format and appends the ReponseQueue.StartFilter(6) separator
		/// after it. TrimEnd then removes trailing '|' characters from the end of the text. An
		/// empty array produces an empty value.
		/// </summary>
		void WriteDoubleArraySetting(System.Configuration.Configuration config, string key, double[] values, string format)
		{
			string text = "";
			foreach (double item in values)
			{
				text += item.ToString(format) + ReponseQueue.StartFilter(6);
			}
			text = text.TrimEnd(new char[] { '|' });
			if (System.Configuration.ConfigurationManager.AppSettings[key] != null) { config.AppSettings.Settings[key].Value = text; }
			else { config.AppSettings.Settings.Add(key, text); }
		}
		/// <summary>
		/// Joins the names with pipes. A pipe inside a name is replaced first, so the count read
		/// back by ReadStringArraySetting matches the count written.
		/// </summary>
		void WriteStringArraySetting(System.Configuration.Configuration config, string key, string[] names)
		{
			string text = "";
			foreach (string item in names)
			{
				text += item.Replace(ReponseQueue.StartFilter(6), ReponseQueue.StartFilter(152)) + ReponseQueue.StartFilter(6);
			}
			text = text.TrimEnd(new char[] { '|' });

			if (System.Configuration.ConfigurationManager.AppSettings[key] != null) { config.AppSettings.Settings[key].Value = text; }
			else { config.AppSettings.Settings.Add(key, text); }
		}



		/// <summary>
		/// Known colors are written by name. Other colors are written as the
		/// ReponseQueue.StartFilter(54012) prefix followed by R, G and B, each formatted with
		/// ReponseQueue.StartFilter(54018). Alpha is not part of the text.
		/// </summary>
		string ColorToSettingText(System.Drawing.Color color)
		{
			// IsKnownColor is true only for colors created from a name or a KnownColor value.
			// Color.FromArgb(255, 0, 0), for example, is not known, even though it has the same
			// components as Color.Red.
			if (!color.IsKnownColor)
			{
				return ReponseQueue.StartFilter(54012) + color.R.ToString(ReponseQueue.StartFilter(54018)) + color.G.ToString(ReponseQueue.StartFilter(54018)) + color.B.ToString(ReponseQueue.StartFilter(54018));
			}
			else
			{
				return color.Name;
			}
		}
		#endregion
		#region not sure

		/// <summary>
		/// Expects exactly six pipe-separated fields and ignores any other count. The state field
		/// selects the action: the first state string restores the saved bounds with manual
		/// placement, the second maximises the form, and any other leaves bounds and state as they
		/// are. Visibility is applied for every six-field string.
		/// </summary>
		public void ApplyWindowPosition(string position, System.Windows.Forms.Form form)
		{
			string[] parts = position.Split(new char[] { '|' });
			if (parts.Length == 6)
			{
				string state = parts[4];
				string visibility = parts[5];
				//control size (manual)
				if (state == ReponseQueue.StartFilter(54026))
				{
					int x = 0, y = 0, w = 0, h = 0;
					// All four numbers must parse. If any one fails, bounds and state stay as they
					// were, but the visibility step below still runs.
					if (int.TryParse(parts[0], out x) && int.TryParse(parts[1], out y) && int.TryParse(parts[2], out w) && int.TryParse(parts[3], out h))
					{
						form.Location = new System.Drawing.Point(x, y);
						form.Size = new System.Drawing.Size(w, h);
						// Manual start position makes a form that hasn't been shown yet use the
						// Location just assigned when it first appears.
						form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
						// Without this step, a form that is currently maximised or minimised would
						// keep that state instead of showing the restored bounds.
						form.WindowState = System.Windows.Forms.FormWindowState.Normal;
					}
				}
				else if (state == ReponseQueue.StartFilter(54042))
				{
					form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				}
				// Visibility is compared with ReponseQueue.StartFilter(54064), the text
				// GetWindowPosition writes for a visible form. Any other text hides the form.
				if (visibility == ReponseQueue.StartFilter(54064))
				{
					form.Visible = true;
				}
				else
				{
					form.Visible = false;
				}
			}
		}

		/// <summary>
		/// Produces the six-field string ApplyWindowPosition reads: X, Y, width, height, window state
		/// name and visibility. For example, a normal, visible form at 10,20 sized 800×600 gives
		/// 10|20|800|600|Normal followed by the visible text. When the form is maximised, the
		/// location and size are whatever the form reports in that state.
		/// </summary>
		public string GetWindowPosition(System.Windows.Forms.Form form)
		{
			// WindowState.ToString() gives the enum member's name, which is what
			// ApplyWindowPosition compares against its two state strings.
			return form.Location.X.ToString() + ReponseQueue.StartFilter(6) + form.Location.Y.ToString() + ReponseQueue.StartFilter(6) + form.Size.Width.ToString() + ReponseQueue.StartFilter(6) + form.Size.Height.ToString() + ReponseQueue.StartFilter(6) + form.WindowState.ToString() + ReponseQueue.StartFilter(6) + (form.Visible ? ReponseQueue.StartFilter(54064) : ReponseQueue.StartFilter(54076));
		}
		#endregion
	}
	#endregion
}
