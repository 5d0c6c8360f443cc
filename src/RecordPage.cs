/*
 * Keeps four smoothed readings, a counter, a status code, six timing values, an image and a capped
 * log, and tells subscribers through four events when they change. Raw readings go into the Smooth
 * methods, which blend them into stored values that the matching Get methods return rounded. The
 * reading, counter, status and image accessors all take one shared lock object, so a reader never
 * sees a half-finished update from them. Log entries get their timestamp when they are built and
 * are appended to a list capped at 500. The constructor creates the lock, clock, list and image
 * that every other member uses, so nothing else works before it has run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using DrasaNia.Properties;

namespace @void
{
	internal class RecordPage
	{
		/// <summary>
		/// One log line: its text, an extra detail string and the time it was created.
		/// </summary>
		internal class FieldAttribute
		{
			public string entryText;

			public string entryDetail;

			public DateTime entryTime;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FieldAttribute(string text, string detail)
			{
				ConfigurationQueue.VerifyAdvisor();
				entryText = text;
				entryDetail = detail;
				// The timestamp is taken once here, so later changes to the clock do not move an
				// existing entry.
				entryTime = PredicateCandidate.poolCandidate.DisablePage();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				// The timestamp is formatted with a pattern string and the entry text is added
				// right after it. The detail string is not part of the output.
				return entryTime.ToString(ReponseQueue.StartFilter(106574)) + entryText;
			}
		}

		/// <summary>
		/// Lock shared by the reading, counter, status and image accessors. It is created in the
		/// constructor, so it is null until the constructor runs.
		/// </summary>
		private object _syncRoot;

		private EventHandler _notified;

		private EventHandler _logAdded;

		private EventHandler _valuesChanged;

		private EventHandler _statusChanged;

		internal DateTime m_StartUtc;

		internal Stopwatch m_Clock;

		internal bool startupComplete;

		internal List<FieldAttribute> m_LogEntries;

		/// <summary>
		/// Number of decimal places the Get methods round to. It is set to 2 in the constructor.
		/// </summary>
		private int _decimals;

		/// <summary>
		/// Weight that each new reading gets in the moving average, from 0 to 1. The constructor
		/// sets it to 0.3, so 70% of the old value is kept.
		/// </summary>
		private float _smoothing;

		private float _firstValue;

		private float _secondValue;

		private float _thirdValue;

		private float _fourthValue;

		private int _counter;

		private int _passTime;

		private int _stage1Time;

		private int _stage2Time;

		private int _stage3Time;

		private int _stage4Time;

		private int _stage5Time;

		private int _status;

		private Bitmap _image;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNotifiedHandler(EventHandler handler)
		{
			// Lock-free subscription. Build the combined delegate from the current list, then swap
			// it in only if no other thread changed the field in the meantime. Otherwise retry
			// with the value that thread stored.
			EventHandler current = _notified;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange(ref _notified, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveNotifiedHandler(EventHandler handler)
		{
			EventHandler current = _notified;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Remove(previous, handler);
				current = Interlocked.CompareExchange(ref _notified, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddLogAddedHandler(EventHandler handler)
		{
			EventHandler current = _logAdded;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange(ref _logAdded, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveLogAddedHandler(EventHandler handler)
		{
			EventHandler current = _logAdded;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Remove(previous, handler);
				current = Interlocked.CompareExchange(ref _logAdded, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddValuesChangedHandler(EventHandler handler)
		{
			// Subscription for the values-changed event, which the four readings, the counter and
			// the six timings all raise.
			EventHandler current = _valuesChanged;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange(ref _valuesChanged, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveValuesChangedHandler(EventHandler handler)
		{
			EventHandler current = _valuesChanged;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Remove(previous, handler);
				current = Interlocked.CompareExchange(ref _valuesChanged, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddStatusChangedHandler(EventHandler handler)
		{
			EventHandler current = _statusChanged;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange(ref _statusChanged, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveStatusChangedHandler(EventHandler handler)
		{
			EventHandler current = _statusChanged;
			EventHandler previous;
			do
			{
				previous = current;
				EventHandler updated = (EventHandler)Delegate.Remove(previous, handler);
				current = Interlocked.CompareExchange(ref _statusChanged, updated, previous);
			}
			while ((object)current != previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnNotified(EventArgs e)
		{
			// The null-conditional reads the field once, so a handler removed at the same moment
			// cannot cause a null call.
			_notified?.Invoke(this, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnLogAdded(EventArgs e)
		{
			_logAdded?.Invoke(this, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnValuesChanged(EventArgs e)
		{
			_valuesChanged?.Invoke(this, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnStatusChanged(EventArgs e)
		{
			_statusChanged?.Invoke(this, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DateTime DisablePage()
		{
			// Builds a wall-clock time from the UTC time taken at construction plus the stopwatch
			// reading. The result moves forward only while the stopwatch is running.
			return m_StartUtc.Add(m_Clock.Elapsed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float GetFirstValue()
		{
			lock (_syncRoot)
			{
				// The float is widened to double and rounded with the default midpoint rule, which
				// rounds to the even digit. For example, 12.3456 becomes 12.35.
				return (float)Math.Round(_firstValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SmoothFirstValue(float reading)
		{
			lock (_syncRoot)
			{
				float previous = _firstValue;
				// Exponential moving average. With a stored value of 10, a reading of 20 and
				// smoothing of 0.3, the new value is 10*0.7 + 20*0.3 = 13. Repeated equal readings
				// move the value closer to them step by step.
				_firstValue = _firstValue * (1f - _smoothing) + reading * _smoothing;
				// The event is raised only when the stored value actually changed. It is raised
				// while the lock is held, so handlers run inside it.
				if (previous != _firstValue)
				{
					OnValuesChanged(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float GetSecondValue()
		{
			lock (_syncRoot)
			{
				return (float)Math.Round(_secondValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SmoothSecondValue(float reading)
		{
			lock (_syncRoot)
			{
				float previous = _secondValue;
				_secondValue = _secondValue * (1f - _smoothing) + reading * _smoothing;
				if (previous != _secondValue)
				{
					OnValuesChanged(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float GetThirdValue()
		{
			lock (_syncRoot)
			{
				return (float)Math.Round(_thirdValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SmoothThirdValue(float reading)
		{
			lock (_syncRoot)
			{
				float previous = _thirdValue;
				_thirdValue = _thirdValue * (1f - _smoothing) + reading * _smoothing;
				if (previous != _thirdValue)
				{
					OnValuesChanged(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float GetFourthValue()
		{
			lock (_syncRoot)
			{
				return (float)Math.Round(_fourthValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SmoothFourthValue(float reading)
		{
			lock (_syncRoot)
			{
				float previous = _fourthValue;
				_fourthValue = _fourthValue * (1f - _smoothing) + reading * _smoothing;
				if (previous != _fourthValue)
				{
					OnValuesChanged(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetCounter()
		{
			lock (_syncRoot)
			{
				return _counter;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCounter(int value)
		{
			lock (_syncRoot)
			{
				// The old value is kept to compare against, so setting the same count again raises
				// no event.
				float previous = _counter;
				_counter = value;
				if (previous != _counter)
				{
					OnValuesChanged(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetPassTime()
		{
			return _passTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetStage1Time()
		{
			return _stage1Time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetStage2Time()
		{
			return _stage2Time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetStage3Time()
		{
			return _stage3Time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetStage4Time()
		{
			return _stage4Time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetStage5Time()
		{
			return _stage5Time;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetStatus()
		{
			lock (_syncRoot)
			{
				return _status;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetStatus(int status)
		{
			lock (_syncRoot)
			{
				// Unlike the other setters, this raises the event even when the status is
				// unchanged.
				_status = status;
				OnStatusChanged(new EventArgs());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Bitmap GetImage()
		{
			lock (_syncRoot)
			{
				// Returns the stored instance itself, so callers share one bitmap with this
				// object.
				return _image;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetImage(Bitmap image)
		{
			lock (_syncRoot)
			{
				_image = image;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RecordPage()
		{
			ConfigurationQueue.VerifyAdvisor();
			_syncRoot = new object();
			m_StartUtc = DateTime.UtcNow;
			m_Clock = new Stopwatch();
			m_LogEntries = new List<FieldAttribute>();
			_decimals = 2;
			_smoothing = 0.3f;
			// Starts from a bitmap made from a bundled resource. The block below replaces it when
			// the file exists.
			_image = new Bitmap(Resources.InitRepository());
			if (File.Exists(ReponseQueue.StartFilter(48836)))
			{
				// The file is copied into a new Bitmap before the stream is closed. An image read
				// from a stream needs that stream to stay open, but the copy does not.
				using (FileStream stream = new FileStream(ReponseQueue.StartFilter(48836), FileMode.Open, FileAccess.Read))
				using (Image loaded = Image.FromStream(stream))
				{
					// The resource bitmap is disposed before it is replaced, so its handle is
					// freed right away.
					_image.Dispose();
					_image = new Bitmap(loaded);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTimings(int passTime, int stage1Time, int stage2Time, int stage3Time, int stage4Time, int stage5Time)
		{
			// These six fields are written without taking the shared lock, and their getters read
			// them the same way.
			_passTime = passTime;
			_stage1Time = stage1Time;
			_stage2Time = stage2Time;
			_stage3Time = stage3Time;
			_stage4Time = stage4Time;
			_stage5Time = stage5Time;
			// The six timings share the values-changed event with the readings, so a single
			// notification covers all six.
			OnValuesChanged(new EventArgs());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddLogEntry(FieldAttribute entry)
		{
			// Keeps at most 500 entries by dropping the oldest one first. With 500 entries stored,
			// adding one removes the first entry and the count stays at 500. RemoveAt(0) shifts
			// every remaining entry down.
			if (m_LogEntries.Count >= 500)
			{
				m_LogEntries.RemoveAt(0);
			}
			m_LogEntries.Add(entry);
			// Subscribers are told after the entry is in the list, so a handler that reads the
			// list already sees it.
			OnLogAdded(new EventArgs());
		}
	}
}
