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
		internal class FieldAttribute
		{
			public string _VisitorAttribute;

			public string _InstanceAttribute;

			public DateTime m_ParameterAttribute;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FieldAttribute(string def, string cust)
			{
				ConfigurationQueue.VerifyAdvisor();
				_VisitorAttribute = def;
				_InstanceAttribute = cust;
				// The entry's timestamp is taken when it is created, not when it is added to the
				// log.
				m_ParameterAttribute = PredicateCandidate.poolCandidate.DisablePage();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				// The text is the formatted timestamp followed directly by the first constructor
				// argument.
				return m_ParameterAttribute.ToString(ReponseQueue.StartFilter(106574)) + _VisitorAttribute;
			}
		}

		private object _syncRoot;

		private EventHandler _notified;

		private EventHandler _logAdded;

		private EventHandler _valuesChanged;

		private EventHandler _statusChanged;

		internal DateTime m_QueuePage;

		internal Stopwatch mockPage;

		internal bool iteratorPage;

		internal List<FieldAttribute> _IdentifierPage;

		private int _decimals;

		private float _smoothing;

		private float _firstValue;

		private float _secondValue;

		private float _thirdValue;

		private float _fourthValue;

		private int _counter;

		private int _setting1;

		private int _setting2;

		private int _setting3;

		private int _setting4;

		private int _setting5;

		private int _setting6;

		private int _status;

		private Bitmap _image;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CustomizePage(EventHandler handler)
		{
			// Lock-free subscribe. Delegate.Combine builds a new delegate, and CompareExchange
			// stores it only if the field still holds the snapshot. Otherwise the loop retries
			// with the newer value, so a concurrent add or remove is not lost.
			EventHandler eventHandler = _notified;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _notified, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetPage(EventHandler handler)
		{
			// Lock-free unsubscribe, using the same retry loop as the matching add method.
			// Removing a handler that is not subscribed leaves the list unchanged.
			EventHandler eventHandler = _notified;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _notified, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetPage(EventHandler handler)
		{
			// Subscription for the log-added event, with the same compare-and-swap retry as the
			// other events.
			EventHandler eventHandler = _logAdded;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _logAdded, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeletePage(EventHandler handler)
		{
			EventHandler eventHandler = _logAdded;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _logAdded, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FlushPage(EventHandler handler)
		{
			// Subscription for the values-changed event, which the four readings, the counter and
			// the six limits all raise.
			EventHandler eventHandler = _valuesChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _valuesChanged, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PostPage(EventHandler handler)
		{
			EventHandler eventHandler = _valuesChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _valuesChanged, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ValidatePage(EventHandler handler)
		{
			// Subscription for the status-changed event.
			EventHandler eventHandler = _statusChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _statusChanged, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TestPage(EventHandler handler)
		{
			EventHandler eventHandler = _statusChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref _statusChanged, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void TestFacade(EventArgs last)
		{
			// The null-conditional reads the field once, so this does nothing when there are no
			// subscribers and cannot race with an unsubscribe between the check and the call.
			_notified?.Invoke(this, last);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DestroyFacade(EventArgs value)
		{
			_logAdded?.Invoke(this, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void ListFacade(EventArgs config)
		{
			_valuesChanged?.Invoke(this, config);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CompareFacade(EventArgs res)
		{
			_statusChanged?.Invoke(this, res);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DateTime DisablePage()
		{
			// Current time is the UTC start time plus the stopwatch's elapsed time, so it moves
			// forward steadily even if the system clock is changed. While the stopwatch is not
			// running, this always returns the same time.
			return m_QueuePage.Add(mockPage.Elapsed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float PopPage()
		{
			lock (_syncRoot)
			{
				// Rounding happens only on read; the stored value keeps full precision, so
				// repeated smoothing does not build up rounding error. With _decimals = 2, 13.456
				// reads as 13.46.
				return (float)Math.Round(_firstValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ComputePage(float i)
		{
			lock (_syncRoot)
			{
				float previous = _firstValue;
				// Exponential smoothing with _smoothing = 0.3: if the stored value is 10 and the
				// reading is 20, the result is 10*0.7 + 20*0.3 = 13. The value starts at 0, so a
				// first reading of 20 gives only 6.
				_firstValue = _firstValue * (1f - _smoothing) + i * _smoothing;
				// Listeners are told only when the smoothed value actually moves.
				if (previous != _firstValue)
				{
					ListFacade(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float AssetPage()
		{
			lock (_syncRoot)
			{
				return (float)Math.Round(_secondValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void PreparePage(float i)
		{
			lock (_syncRoot)
			{
				float num = _secondValue;
				_secondValue = _secondValue * (1f - _smoothing) + i * _smoothing;
				if (num != _secondValue)
				{
					ListFacade(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float ConcatPage()
		{
			lock (_syncRoot)
			{
				return (float)Math.Round(_thirdValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void PushPage(float item)
		{
			lock (_syncRoot)
			{
				float previous = _thirdValue;
				_thirdValue = _thirdValue * (1f - _smoothing) + item * _smoothing;
				if (previous != _thirdValue)
				{
					ListFacade(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float NewPage()
		{
			lock (_syncRoot)
			{
				return (float)Math.Round(_fourthValue, _decimals);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void InvokePage(float first)
		{
			lock (_syncRoot)
			{
				float previous = _fourthValue;
				_fourthValue = _fourthValue * (1f - _smoothing) + first * _smoothing;
				if (previous != _fourthValue)
				{
					ListFacade(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int SearchPage()
		{
			lock (_syncRoot)
			{
				return _counter;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RatePage(int value)
		{
			lock (_syncRoot)
			{
				float num = _counter;
				_counter = value;
				if (num != _counter)
				{
					ListFacade(new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int CountPage()
		{
			return _setting1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int VisitPage()
		{
			return _setting2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int ReflectPage()
		{
			return _setting3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int SetPage()
		{
			return _setting4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int RegisterPage()
		{
			return _setting5;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int RunPage()
		{
			return _setting6;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int EnablePage()
		{
			lock (_syncRoot)
			{
				return _status;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void QueryPage(int status)
		{
			lock (_syncRoot)
			{
				_status = status;
				// Status listeners are told on every set, even when the value is the same.
				CompareFacade(new EventArgs());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Bitmap MovePage()
		{
			lock (_syncRoot)
			{
				return _image;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void StopPage(Bitmap v)
		{
			lock (_syncRoot)
			{
				_image = v;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RecordPage()
		{
			ConfigurationQueue.VerifyAdvisor();
			// This lock object must exist before any reading or status accessor runs.
			_syncRoot = new object();
			m_QueuePage = DateTime.UtcNow;
			mockPage = new Stopwatch();
			_IdentifierPage = new List<FieldAttribute>();
			// Readings are reported rounded to two decimal places.
			_decimals = 2;
			// Weight given to each new reading. It should stay between 0 and 1 so the result stays
			// between the old value and the new reading.
			_smoothing = 0.3f;
			// The resource image is the default, and a file at the path below replaces it when
			// that file exists.
			_image = new Bitmap(Resources.InitRepository());
			if (File.Exists(ReponseQueue.StartFilter(48836)))
			{
				// Image.FromStream needs its stream open for the image's whole life, so the loaded
				// image is copied into a new Bitmap and both the stream and the temporary image
				// can be disposed.
				using (FileStream stream = new FileStream(ReponseQueue.StartFilter(48836), FileMode.Open, FileAccess.Read))
				using (Image loaded = Image.FromStream(stream))
				{
					_image.Dispose();
					_image = new Bitmap(loaded);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ChangePage(int setting1, int setting2, int setting3, int setting4, int setting5, int setting6)
		{
			_setting1 = setting1;
			_setting2 = setting2;
			_setting3 = setting3;
			_setting4 = setting4;
			_setting5 = setting5;
			_setting6 = setting6;
			// The six limits share the values-changed event with the readings, so a single
			// notification covers all six.
			ListFacade(new EventArgs());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdatePage(FieldAttribute entry)
		{
			// The log holds at most 500 entries, and the oldest one is dropped before each add.
			// RemoveAt(0) shifts every remaining entry.
			if (_IdentifierPage.Count >= 500)
			{
				_IdentifierPage.RemoveAt(0);
			}
			_IdentifierPage.Add(entry);
			// This fires once per added entry, including when an old entry was dropped.
			DestroyFacade(new EventArgs());
		}
	}
}
