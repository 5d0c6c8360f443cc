/*
 * Creates five background threads in the constructor, each running a static loop method of another
 * class, starts them in StartThreads and stops them in StopThreads. Stopping works through shared
 * static flags: StopThreads sets stop flags and polls done flags that the loops report back
 * through. The hot-key thread is started only when hot keys are enabled in the bindings; otherwise
 * its done flag is set at once so StopThreads does not wait on it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using DrasaNia;

namespace @void
{
	//======================================================================================================
	// Class manages the threads
	//======================================================================================================
	class WorkerRecord
	{
		private Thread m_CaptureThread;
		private Thread m_ScreenshotThread;
		private Thread m_HotKeyThread;
		private Thread m_ClaimSyncThread;
		private Thread m_FiveMinuteThread;

		//--------------------------------------------------------------------------------------------------
		// Constructor
		//--------------------------------------------------------------------------------------------------
		internal WorkerRecord()
		{
			ConfigurationQueue.VerifyAdvisor();

			// Threads are only created here; background threads do not keep the process alive once
			// foreground threads end.
			ThreadStart threadStart = new ThreadStart(BroadcasterHelper.RunCaptureLoop);
			m_CaptureThread = new Thread(threadStart);
			m_CaptureThread.IsBackground = true;

			threadStart = new ThreadStart(IssuerCandidate.RunScreenshotLoop);
			m_ScreenshotThread = new Thread(threadStart);
			m_ScreenshotThread.IsBackground = true;

			threadStart = new ThreadStart(FactoryCandidate.RunHotKeyLoop);
			m_HotKeyThread = new Thread(threadStart);
			m_HotKeyThread.IsBackground = true;

			threadStart = new ThreadStart(PrototypeAttribute.CheckUnplayedLoop);
			m_ClaimSyncThread = new Thread(threadStart);
			m_ClaimSyncThread.IsBackground = true;

			threadStart = new ThreadStart(PrototypeAttribute.FetchCoversLoop);
			m_FiveMinuteThread = new Thread(threadStart);
			m_FiveMinuteThread.IsBackground = true;
		}

		//--------------------------------------------------------------------------------------------------
		// Starts the threads
		//--------------------------------------------------------------------------------------------------
		internal bool StartThreads()
		{
			// If a Start throws, threads already started keep running and the method logs and
			// returns false; a Thread can be started only once, so a second StartThreads call
			// throws ThreadStateException and lands here too.
			try {
				m_CaptureThread.Start();
				m_ScreenshotThread.Start();

				// The hot-key setting is read only once, at start.
				if (PredicateCandidate.keyBindings.GetHotKeysOn())
					m_HotKeyThread.Start();
				else
					FactoryCandidate.hotKeysStopped = true;	// bypass rem querying thread

				m_ClaimSyncThread.Start();
				m_FiveMinuteThread.Start();
				return true;
			} catch (Exception e)
			{
				Trace.WriteLine(ReponseQueue.StartFilter(54172));
				PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(54238), e);
				return false;
			}
		}

		//--------------------------------------------------------------------------------------------------
		// Tell the threads to stop
		// We wait for the THREAD to stop - so we can destruct it
		//--------------------------------------------------------------------------------------------------
		internal bool StopThreads()
		{
			try
			{
				// One stopLoops flag covers both PrototypeAttribute threads; all stop flags are
				// set before waiting.
				FactoryCandidate.stopHotKeys = true;
				IssuerCandidate.stopScreenshots = true;
				BroadcasterHelper.m_StopRequested = true;
				PrototypeAttribute.stopLoops = true;
				
				// Polls every 50 ms until all five done flags are true; the wait has no time
				// limit.
				while (!FactoryCandidate.hotKeysStopped || !IssuerCandidate.screenshotsStopped || !BroadcasterHelper.m_CaptureLoopEnded || !PrototypeAttribute.unplayedCheckDone || !PrototypeAttribute.coverFetchDone)
					Thread.Sleep(50);

				return true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(ReponseQueue.StartFilter(54266));
				PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(54330), e);
				return false;
			}
		}
	}
}
