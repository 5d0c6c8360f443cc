/*
 * Keeps the state of a region-based map view and turns world positions into map-local marker
 * lists. Settings are read and written through small accessors under m_SettingsLock, and five
 * event delegates are added and removed with lock-free compare-exchange loops and raised by the On
 * methods. The constructor subscribes to change events on PredicateCandidate.findsDatabase and
 * PredicateCandidate.preferences, so a store or preference change reloads data on findsDatabase
 * and then raises this class's matching reload event. ChangeRegion stores a new region index,
 * recomputes origin and span from regionBounds, announces the change and reloads claims, drops and
 * claim timers in that order. The Add methods convert coordinates by subtracting half the span and
 * dividing the origin offset by 16, then append to the internal lists.
 */
namespace @void
{
    using Microsoft.DirectX;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// One instance holds both the view settings and the marker lists, and its constructor
    /// subscribes it to shared objects, so creating an instance has effects beyond the instance
    /// itself.
    /// </summary>
    internal class DicPage
    {
        private object m_SettingsLock;
        internal object m_MarkersLock;
        /// <summary>
        /// Backing delegates for the five events. Each is null while no handler is attached, and
        /// the On methods check for that before invoking.
        /// </summary>
        private EventHandler regionChanged;
        private EventHandler viewChanged;
        private EventHandler claimsReloaded;
        private EventHandler dropsReloaded;
        private EventHandler claimTimersReloaded;
        /// <summary>
        /// Index into PredicateCandidate.findsDatabase.regionBounds. It starts at the default 0, so
        /// a first ChangeRegion(0) counts as no change and keeps the constructor's starting origin
        /// and spans.
        /// </summary>
        private int m_Region;
        /// <summary>
        /// Set to 1280 by the constructor and read only through PrintPage. No member of this class
        /// assigns it after that.
        /// </summary>
        private float valPage;
        /// <summary>
        /// Set to 0.05 by the constructor and read only through SelectRecord under m_SettingsLock.
        /// </summary>
        private float _StatePage;
        /// <summary>
        /// Starts at 0.05. It is changed through ChangePlayerZoom, which raises viewChanged only
        /// when the value differs.
        /// </summary>
        private float m_PlayerZoom;
        private bool m_FollowGame;
        /// <summary>
        /// The list reference is swapped as a whole by SetClaimTimers. The lock covers only the
        /// swap of the reference, not changes made to the list's contents.
        /// </summary>
        private List<CreatorHelper> m_ClaimTimers;
        private int m_DefinitionPage;
        /// <summary>
        /// Read through PushRecord and replaced through OrderRecord, with the same reference-only
        /// locking as m_ClaimTimers.
        /// </summary>
        private List<int> _ExporterPage;
        /// <summary>
        /// AddClaimMarker fills claimDetails and claimMarkers as a pair, one entry each per call,
        /// under m_MarkersLock.
        /// </summary>
        internal List<ClientHelper> claimDetails;
        internal List<IssuerHelper> claimMarkers;
        /// <summary>
        /// AddDropMarker adds six entries per drop, which make two triangles.
        /// </summary>
        internal List<ContextHelper> dropVertices;
        /// <summary>
        /// AddDropToClaimLink adds two entries per link, the drop end first and then the claim end.
        /// </summary>
        internal List<ObjectHelper> linkMarkers;
        internal List<ObjectHelper> m_PredicatePage;
        /// <summary>
        /// These integer fields are assigned only in the constructor of this class. Because they
        /// are internal, other code in the assembly may read or change them without any lock.
        /// </summary>
        internal int bridgePage;
        internal int m_ReaderPage;
        internal int mapperPage;
        internal int importerPage;
        internal int _ObserverPage;
        internal int _PoolPage;
        internal int refPage;
        internal int schemaPage;
        internal int algoPage;
        internal int m_ValuePage;
        internal int registryPage;
        internal int factoryPage;
        internal int m_ModelPage;
        internal int m_ExpressionPage;
        internal int _ResolverPage;
        internal int _WatcherPage;
        internal int _ProxyPage;
        internal int issuerPage;
        internal int _BasePage;
        internal int _AttrPage;
        internal int eventPage;
        internal int m_PublisherPage;
        internal int clientPage;
        internal int configurationPage;
        internal int _StatusPage;
        internal int _ConsumerPage;
        internal int m_CodePage;
        internal int m_ComposerPage;
        internal int _AccountPage;
        internal int rulesPage;
        internal int m_PrinterPage;
        internal int m_ObjectPage;
        /// <summary>
        /// Point pairs set once in the constructor. Like the integers above, they are internal and
        /// not guarded by a lock.
        /// </summary>
        internal System.Drawing.Point _FieldPage;
        internal System.Drawing.Point visitorPage;
        internal System.Drawing.Point instancePage;
        internal System.Drawing.Point m_ParameterPage;
        internal System.Drawing.Point m_ContextPage;
        internal System.Drawing.Point itemPage;
        internal System.Drawing.Point m_SetterPage;
        internal System.Drawing.Point m_ProccesorPage;
        internal System.Drawing.Point messagePage;
        internal System.Drawing.Point authenticationPage;
        internal System.Drawing.Point m_StubPage;
        internal System.Drawing.Point m_CreatorPage;
        internal System.Drawing.Point m_DatabasePage;
        internal System.Drawing.Point connectionPage;
        internal System.Drawing.Point m_SerializerPage;
        internal System.Drawing.Point m_WrapperPage;
        /// <summary>
        /// Region corner in world coordinates, copied from the X and Y of the current regionBounds
        /// entry. It starts at 0 until a region change sets it.
        /// </summary>
        internal int regionOriginX;
        internal int regionOriginY;
        /// <summary>
        /// Region size in map units: regionBounds width or height times 512. Half of it is
        /// subtracted in each transform, so map coordinates centre on zero.
        /// </summary>
        internal int regionSpanX;
        internal int regionSpanY;
        /// <summary>
        /// Set to 16. The transforms below divide by the literal 16 rather than reading this field,
        /// so changing this value alone does not move any marker.
        /// </summary>
        internal int worldPerMapUnit;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRegionChangedHandler(EventHandler value)
        {
            EventHandler previous;
            // Lock-free append. The loop reads the delegate, builds the combined one and publishes
            // it only if the field still holds what was read. If another thread changed it in
            // between, CompareExchange returns the newer delegate and the loop retries with that.
            EventHandler current = this.regionChanged;
            do
            {
                previous = current;
                // Combining with a null previous yields value itself. Adding the same handler
                // twice makes it run twice per raise.
                EventHandler updated =  previous + value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.regionChanged, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveRegionChangedHandler(EventHandler value)
        {
            EventHandler previous;
            // Same retry loop as the add method. Delegate subtraction removes the last matching
            // occurrence, and removing the only handler leaves the field null.
            EventHandler current = this.regionChanged;
            do
            {
                previous = current;
                // Removing a previous that was never added leaves the delegate unchanged, and the
                // loop still ends after one pass.
                EventHandler updated =  previous - value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.regionChanged, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddViewChangedHandler(EventHandler value)
        {
            EventHandler previous;
            // Same compare-exchange loop as AddRegionChangedHandler, applied to viewChanged.
            EventHandler current = this.viewChanged;
            do
            {
                previous = current;
                EventHandler updated =  previous + value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.viewChanged, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveViewChangedHandler(EventHandler value)
        {
            EventHandler previous;
            EventHandler current = this.viewChanged;
            do
            {
                previous = current;
                EventHandler updated =  previous - value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.viewChanged, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddClaimsReloadedHandler(EventHandler value)
        {
            EventHandler previous;
            // Same loop for claimsReloaded, which ReloadClaims raises after
            // PredicateCandidate.findsDatabase.LoadClaims returns.
            EventHandler current = this.claimsReloaded;
            do
            {
                previous = current;
                EventHandler updated =  previous + value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.claimsReloaded, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveClaimsReloadedHandler(EventHandler value)
        {
            EventHandler previous;
            EventHandler current = this.claimsReloaded;
            do
            {
                previous = current;
                EventHandler updated =  previous - value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.claimsReloaded, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDropsReloadedHandler(EventHandler value)
        {
            EventHandler previous;
            // Same loop for dropsReloaded, raised by ReloadDrops.
            EventHandler current = this.dropsReloaded;
            do
            {
                previous = current;
                EventHandler updated =  previous + value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.dropsReloaded, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveDropsReloadedHandler(EventHandler value)
        {
            EventHandler previous;
            EventHandler current = this.dropsReloaded;
            do
            {
                previous = current;
                EventHandler updated =  previous - value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.dropsReloaded, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddClaimTimersReloadedHandler(EventHandler value)
        {
            EventHandler previous;
            // Same loop for claimTimersReloaded, raised by ReloadClaimTimers.
            EventHandler current = this.claimTimersReloaded;
            do
            {
                previous = current;
                EventHandler updated =  previous + value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.claimTimersReloaded, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveClaimTimersReloadedHandler(EventHandler value)
        {
            EventHandler previous;
            EventHandler current = this.claimTimersReloaded;
            do
            {
                previous = current;
                EventHandler updated =  previous - value;
                current = Interlocked.CompareExchange<EventHandler>(ref this.claimTimersReloaded, updated, previous);
            }
            while ((object) current != previous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRegionChanged(EventArgs e)
        {
            // Handlers run synchronously on the caller's thread, with this instance as sender.
            // ChangeRegion therefore waits for every handler, and an exception from a handler
            // leaves ChangeRegion before the reload steps run.
            if (this.regionChanged != null)
            {
                this.regionChanged(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnViewChanged(EventArgs e)
        {
            if (this.viewChanged != null)
            {
                this.viewChanged(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void OnClaimsReloaded(EventArgs e)
        {
            // This method is internal as well as virtual, so code elsewhere in the assembly can
            // raise claimsReloaded directly, not only ReloadClaims.
            if (this.claimsReloaded != null)
            {
                this.claimsReloaded(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void OnDropsReloaded(EventArgs e)
        {
            if (this.dropsReloaded != null)
            {
                this.dropsReloaded(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnClaimTimersReloaded(EventArgs e)
        {
            if (this.claimTimersReloaded != null)
            {
                this.claimTimersReloaded(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetRegion()
        {
            // The lock only covers the read of the reference. The returned list is shared, and
            // later changes to it are not covered by m_SettingsLock.
            lock (this.m_SettingsLock)
            {
                return this.m_Region;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRegion(int region)
        {
            // Writes take the same lock as GetRegion, so a read and a write of the index never
            // overlap.
            lock (this.m_SettingsLock)
            {
                this.m_Region = region;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal float PrintPage()
        {
            lock (this.m_SettingsLock)
            {
                return this.valPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal float SelectRecord()
        {
            lock (this.m_SettingsLock)
            {
                return this._StatePage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal float GetPlayerZoom()
        {
            lock (this.m_SettingsLock)
            {
                return this.m_PlayerZoom;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPlayerZoom(float zoom)
        {
            lock (this.m_SettingsLock)
            {
                this.m_PlayerZoom = zoom;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool GetFollowGame()
        {
            // Read by ChangeFollowGame to decide whether a change notification is needed.
            lock (this.m_SettingsLock)
            {
                return this.m_FollowGame;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFollowGame(bool follow)
        {
            lock (this.m_SettingsLock)
            {
                this.m_FollowGame = follow;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<CreatorHelper> GetClaimTimers()
        {
            // Callers get the stored list object itself. After SetClaimTimers replaces it, a
            // caller still holding the older list keeps seeing the old one.
            lock (this.m_SettingsLock)
            {
                return this.m_ClaimTimers;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetClaimTimers(List<CreatorHelper> value)
        {
            lock (this.m_SettingsLock)
            {
                this.m_ClaimTimers = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PrepareRecord()
        {
            // Read and written under the same settings lock as the other scalar values.
            lock (this.m_SettingsLock)
            {
                return this.m_DefinitionPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitRecord(int item)
        {
            lock (this.m_SettingsLock)
            {
                this.m_DefinitionPage = item;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<int> PushRecord()
        {
            lock (this.m_SettingsLock)
            {
                return this._ExporterPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OrderRecord(List<int> res)
        {
            lock (this.m_SettingsLock)
            {
                this._ExporterPage = res;
            }
        }

        // Default Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DicPage()
        {
            // Called before any field is assigned. If it throws, no locks or lists exist and no
            // handlers have been subscribed.
            ConfigurationQueue.VerifyAdvisor();
            // m_SettingsLock guards the scalar settings and the lists handed out below. m_MarkersLock
            // guards the marker lists. They are separate locks, so holding one does not block the
            // other.
            this.m_SettingsLock = new object();
            this.m_MarkersLock = new object();
            // Starting view values: 1280 for valPage, 0.05 for both _StatePage and the player
            // zoom, and following the game turned on.
            this.valPage = 1280f;
            this._StatePage = 0.05f;
            this.m_PlayerZoom = 0.05f;
            this.m_FollowGame = true;
            // All lists start empty rather than null, so the Add methods and the list getters can
            // be used before any reload.
            this.m_ClaimTimers = new List<CreatorHelper>();
            this._ExporterPage = new List<int>();
            this.claimDetails = new List<ClientHelper>();
            this.claimMarkers = new List<IssuerHelper>();
            this.dropVertices = new List<ContextHelper>();
            this.linkMarkers = new List<ObjectHelper>();
            this.m_PredicatePage = new List<ObjectHelper>();
            // Fixed starting values, each a multiple of 0x2000. Nothing in this class changes them
            // afterwards.
            this.bridgePage = 0x4000;
            this.m_ReaderPage = 0x6000;
            this.mapperPage = 0x10000;
            this.importerPage = 0x10000;
            this._ObserverPage = 0x1e000;
            this._PoolPage = 0x14000;
            this.refPage = 0x1e000;
            this.schemaPage = 0x14000;
            this.algoPage = 0x8000;
            this.m_ValuePage = 0x4000;
            this.registryPage = 0x2000;
            this.factoryPage = 0x2000;
            this.m_ModelPage = 0x1e000;
            this.m_ExpressionPage = 0x12000;
            this._ResolverPage = 0x8000;
            this._WatcherPage = 0x4000;
            this._ProxyPage = 0x20000;
            this.issuerPage = 0x16000;
            this._BasePage = 0x2000;
            this._AttrPage = 0x4000;
            this.eventPage = 0x10000;
            this.m_PublisherPage = 0x10000;
            this.clientPage = 0x2000;
            this.configurationPage = 0x2000;
            this._StatusPage = 0x8000;
            this._ConsumerPage = 0x4000;
            this.m_CodePage = 0x8000;
            this.m_ComposerPage = 0x4000;
            this._AccountPage = 0x8000;
            this.rulesPage = 0x4000;
            this.m_PrinterPage = 0x8000;
            this.m_ObjectPage = 0x4000;
            
            // Starting sizes. Most are 0x200 by 0x200, and m_ParameterPage is the only pair with
            // different X and Y.
            this._FieldPage = new System.Drawing.Point(0x1200, 0x1200);
            this.visitorPage = new System.Drawing.Point(0x200, 0x200);
            this.instancePage = new System.Drawing.Point(0x400, 0x400);
            this.m_ParameterPage = new System.Drawing.Point(0x600, 0x400);
            this.m_ContextPage = new System.Drawing.Point(0x200, 0x200);
            this.itemPage = new System.Drawing.Point(0x600, 0x600);
            this.m_SetterPage = new System.Drawing.Point(0x400, 0x400);
            this.m_ProccesorPage = new System.Drawing.Point(0x200, 0x200);
            this.messagePage = new System.Drawing.Point(0x200, 0x200);
            this.authenticationPage = new System.Drawing.Point(0x200, 0x200);
            this.m_StubPage = new System.Drawing.Point(0x200, 0x200);
            this.m_CreatorPage = new System.Drawing.Point(0x200, 0x200);
            this.m_DatabasePage = new System.Drawing.Point(0x200, 0x200);
            this.connectionPage = new System.Drawing.Point(0x200, 0x200);
            this.m_SerializerPage = new System.Drawing.Point(0x200, 0x200);
            this.m_WrapperPage = new System.Drawing.Point(0x200, 0x200);

            // Starting spans of 0x800 (2048) match a region 4 units wide and 4 units high before
            // ChangeRegion first sets the real values.
            this.regionSpanX = 0x800;
            this.regionSpanY = 0x800;
            // The origin fields are not set here and keep their default 0 until ChangeRegion runs.
            this.worldPerMapUnit = 0x10;
            // Three subscriptions go through Add methods on findsDatabase and four through events
            // on preferences. The delegates hold this instance and nothing here unsubscribes, so
            // each DicPage stays reachable and keeps reacting for as long as those objects do.
            PredicateCandidate.findsDatabase.AddClaimsChangedHandler(new EventHandler(this.ReloadOnClaimsStored));
            PredicateCandidate.findsDatabase.AddDropsChangedHandler(new EventHandler(this.ReloadOnDropsStored));
            PredicateCandidate.findsDatabase.AddClaimTimesChangedHandler(new EventHandler(this.ReloadOnClaimTimesStored));
            PredicateCandidate.preferences.ClaimFilterChanged += new EventHandler(this.ReloadOnClaimFilter);
            PredicateCandidate.preferences.DropFilterChanged += new EventHandler(this.ReloadOnDropFilter);
            PredicateCandidate.preferences.DropColorsChanged += new EventHandler(this.ReloadOnDropColour);
            PredicateCandidate.preferences.ClaimTimersChanged += new EventHandler(this.ReloadOnClaimTimerVisibility);
        }

        /// <summary>
        /// The only handler that does more than reload. After the claims rebuild, it passes the
        /// used-id count from findsDatabase to poolCandidate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadOnClaimsStored(object sender, EventArgs e)
        {
            // The rebuild runs before the stored result of CountUsedIds is passed on, so listeners of
            // OnClaimsReloaded fire first.
            this.ReloadClaims();
            PredicateCandidate.poolCandidate.SetCounter(PredicateCandidate.findsDatabase.CountUsedIds());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadOnDropsStored(object sender, EventArgs e)
        {
            // A stored drop change, the drop filter and the drop colors all lead to the same full
            // drop reload.
            this.ReloadDrops();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadOnClaimTimesStored(object sender, EventArgs e)
        {
            // A store change and the claim timer visibility preference both rebuild the claim
            // timers.
            this.ReloadClaimTimers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadOnClaimFilter(object sender, EventArgs e)
        {
            // A filter change reloads claims without updating the counter, unlike
            // ReloadOnClaimsStored.
            this.ReloadClaims();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadOnDropFilter(object sender, EventArgs e)
        {
            this.ReloadDrops();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadOnDropColour(object sender, EventArgs e)
        {
            this.ReloadDrops();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadOnClaimTimerVisibility(object sender, EventArgs e)
        {
            this.ReloadClaimTimers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReloadClaims()
        {
            // LoadClaims runs to completion before the event is raised, so handlers of
            // claimsReloaded see the freshly loaded data. If LoadClaims throws, the event is not
            // raised.
            PredicateCandidate.findsDatabase.LoadClaims();
            this.OnClaimsReloaded(new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReloadDrops()
        {
            // Same load-then-notify order for drops.
            PredicateCandidate.findsDatabase.LoadDrops();
            this.OnDropsReloaded(new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReloadClaimTimers()
        {
            // Same load-then-notify order for claim timers.
            PredicateCandidate.findsDatabase.LoadClaimTimers();
            this.OnClaimTimersReloaded(new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ChangeRegion(int region)
        {
            // Equal indices return at once, with no events and no reload. Because m_Region starts
            // at 0, a first call with 0 is ignored.
            if (region != this.GetRegion())
            {
                this.SetRegion(region);
                // The region rectangle is read again through GetRegion for each field. The index
                // was just stored, so all four reads see the same entry unless another thread sets
                // it in between. An index outside regionBounds throws here, after the new index has
                // already been stored.
                this.regionOriginX = PredicateCandidate.findsDatabase.regionBounds[this.GetRegion()].X;
                this.regionOriginY = PredicateCandidate.findsDatabase.regionBounds[this.GetRegion()].Y;
                // Width and height are scaled by 0x200 (512). Example: a region 4 wide gives
                // regionSpanX 2048, so the map spans -1024 to +1024 after halving.
                this.regionSpanX = PredicateCandidate.findsDatabase.regionBounds[this.GetRegion()].Width * 0x200;
                this.regionSpanY = PredicateCandidate.findsDatabase.regionBounds[this.GetRegion()].Height * 0x200;
                // The order matters. The region change is announced first, then the three rebuild
                // steps run. Each of them resets its store on
                // PredicateCandidate.findsDatabase before raising its own change event.
                this.OnRegionChanged(new EventArgs());
                this.ReloadClaims();
                this.ReloadDrops();
                this.ReloadClaimTimers();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ChangePlayerZoom(float zoom)
        {
            // The comparison is exact. A NaN zoom never equals the stored value, so each call with
            // NaN stores it again and raises viewChanged.
            if (zoom != this.GetPlayerZoom())
            {
                this.SetPlayerZoom(zoom);
                this.OnViewChanged(new EventArgs());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ChangeFollowGame(bool follow)
        {
            // Only a real change of the flag stores it and raises the notification that
            // ChangePlayerZoom also uses.
            if (follow != this.GetFollowGame())
            {
                this.SetFollowGame(follow);
                this.OnViewChanged(new EventArgs());
            }
        }

        /// <summary>
        /// itemId, state, time, id and colourIndex are passed through unchanged into the
        /// ClientHelper entry. Only x and y are converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddClaimMarker(int colourIndex, int x, int y, int itemId, int state, DateTime time, long id)
        {
            try
            {
                // Default color used when colourIndex is not below the count of configured
                // resource colors.
                Color color = Color.AntiqueWhite;
                // An index outside the configured color list falls back to AntiqueWhite instead of
                // throwing. A negative colourIndex still passes this check, and the indexer then
                // throws into the catch below.
                if (colourIndex < PredicateCandidate.preferences.GetResourceColors().Count)
                {
                    // GetResourceColors is called once for the count and again for the indexer.
                    color = PredicateCandidate.preferences.GetResourceColors()[colourIndex];
                }
                // Both lists are appended under the same lock, so a reader holding m_MarkersLock
                // sees claimMarkers and claimDetails grow in step. This applies only while every
                // reader also takes m_MarkersLock.
                lock (this.m_MarkersLock)
                {
                    // The X and Y expressions use the same transform as ToMapPoint: half the region
                    // span subtracted, plus the offset from the region origin divided by 16.
                    // Example: regionSpanY 2048, regionOriginY 0 and y 320 give
                    // -1024 + 20 = -1004.
                    this.claimMarkers.Add(new IssuerHelper(-((float)this.regionSpanX) / 2f + (((float)x - this.regionOriginX) / 16f), -((float)this.regionSpanY) / 2f + (((float)y - this.regionOriginY) / 16f), 0.02f, color.ToArgb()));
                    this.claimDetails.Add(new ClientHelper(-((float)this.regionSpanX) / 2f + (((float)x - this.regionOriginX) / 16f), -((float)this.regionSpanY) / 2f + (((float)y - this.regionOriginY) / 16f), color.ToArgb(), itemId, state,  colourIndex, time, id));
                }
            }
            catch (Exception exception)
            {
                // Failures are reported with a code specific to this method and then swallowed, so
                // a bad point drops that marker and does not stop the rest of the log. AddDropMarker
                // and AddDropToClaimLink use their own codes in the same way.
                PredicateCandidate.LogError(0x330, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddDropMarker(Template drop)
        {
            try
            {
                // Same world-to-map transform as ToMapPoint, done inline. Example: regionSpanX
                // 2048, regionOriginX 0 and dropPosition.X 160 give -1024 + 10 = -1014.
                float x = -((float)this.regionSpanX) / 2f + (((float)drop.dropPosition.X - this.regionOriginX) / 16f);
                float y = -((float)this.regionSpanY) / 2f + (((float)drop.dropPosition.Y - this.regionOriginY) / 16f);
                float size = 0.01f;
                // The half-size of the marker quad in map units, using the same divide by 16 as
                // the position. Example: dropRadius 32 gives a step of 2.
                float step = (float) (drop.dropRadius / 16.0);
                int colour = 0;
                // Unlike AddClaimMarker and AddDropToClaimLink, dropVertices is appended without taking
                // m_MarkersLock.
                if (drop.dropKind == 0)
                {
                    // A zero claimId picks the first color and the smaller size, and any other
                    // value picks the second. Each kind's second size is about 0.003 larger.
                    if (drop.claimId == 0L)
                    {
                        colour = PredicateCandidate.preferences.DropColor_Ore1.ToArgb();
                        size = 0.011f;
                    }
                    else
                    {
                        colour = PredicateCandidate.preferences.DropColor_Ore2.ToArgb();
                        size = 0.014f;
                    }
                    // Two triangles cover the axis-aligned square from (x-step, y-step) to
                    // (x+step, y+step). Example: x 10 and step 2 give corners at 8 and 12. The two
                    // shared corners appear in both triangles.
                    this.dropVertices.Add(new ContextHelper(x - step, y - step, size, colour, 0f, 1f));
                    this.dropVertices.Add(new ContextHelper(x - step, y + step, size, colour, 0f, 0f));
                    this.dropVertices.Add(new ContextHelper(x + step, y - step, size, colour, 1f, 1f));
                    this.dropVertices.Add(new ContextHelper(x - step, y + step, size, colour, 0f, 0f));
                    this.dropVertices.Add(new ContextHelper(x + step, y + step, size, colour, 1f, 0f));
                    this.dropVertices.Add(new ContextHelper(x + step, y - step, size, colour, 1f, 1f));
                }
                else if (drop.dropKind == 1)
                {
                    if (drop.claimId == 0L)
                    {
                        colour = PredicateCandidate.preferences.DropColor_Enm1.ToArgb();
                        size = 0.012f;
                    }
                    else
                    {
                        colour = PredicateCandidate.preferences.DropColor_Enm2.ToArgb();
                        size = 0.015f;
                    }
                    // The same two triangles are turned 45 degrees into a diamond. Its tips lie
                    // step·√2 from the centre, so its area equals the square's. Example: step 2
                    // puts the tips about 2.83 away.
                    float factor = (float)Math.Sqrt(2.0);
                    this.dropVertices.Add(new ContextHelper(x - (factor * step), y, size, colour, 0f, 1f));
                    this.dropVertices.Add(new ContextHelper(x, y + (factor * step), size, colour, 0f, 0f));
                    this.dropVertices.Add(new ContextHelper(x, y - (factor * step), size, colour, 1f, 1f));
                    this.dropVertices.Add(new ContextHelper(x, y + (factor * step), size, colour, 0f, 0f));
                    this.dropVertices.Add(new ContextHelper(x + (factor * step), y, size, colour, 1f, 0f));
                    this.dropVertices.Add(new ContextHelper(x, y - (factor * step), size, colour, 1f, 1f));
                }
                else
                {
                    if (drop.claimId == 0L)
                    {
                        colour = PredicateCandidate.preferences.DropColor_Tre1.ToArgb();
                        size = 0.013f;
                    }
                    else
                    {
                        colour = PredicateCandidate.preferences.DropColor_Tre2.ToArgb();
                        size = 0.016f;
                    }
                    // Treasure uses the same axis-aligned √2 layout as enemy drops and differs
                    // only in color and size. Any dropKind value other than 0 or 1 lands here.
                    float factor = (float)Math.Sqrt(2.0);
                    this.dropVertices.Add(new ContextHelper(x - (factor * step), y, size, colour, 0f, 1f));
                    this.dropVertices.Add(new ContextHelper(x, y + (factor * step), size, colour, 0f, 0f));
                    this.dropVertices.Add(new ContextHelper(x, y - (factor * step), size, colour, 1f, 1f));
                    this.dropVertices.Add(new ContextHelper(x, y + (factor * step), size, colour, 0f, 0f));
                    this.dropVertices.Add(new ContextHelper(x + (factor * step), y, size, colour, 1f, 0f));
                    this.dropVertices.Add(new ContextHelper(x, y - (factor * step), size, colour, 1f, 1f));
                }
            }
            catch (Exception exception)
            {
                // A failure while building one drop leaves any vertices already added for it in
                // dropVertices, since the six appends are not undone.
                PredicateCandidate.LogError(0x32d, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddDropToClaimLink(int dropX, int dropY, int claimX, int claimY)
        {
            try
            {
                // Both ends of a claim link are converted with ToMapPoint, so they follow the
                // current region offset. Two markers are added, one for each end, in two different
                // colors.
                Vector2 dropPoint = this.ToMapPoint(dropX, dropY);
                Vector2 claimPoint = this.ToMapPoint(claimX, claimY);
                // Both ends of a link use the fixed size 0.25, far larger than the sizes used for
                // claim and drop markers.
                ObjectHelper marker = new ObjectHelper(dropPoint.X, dropPoint.Y, 0.25f, PredicateCandidate.preferences.MapColor_DropToClaim1.ToArgb());
                // linkMarkers is appended without m_MarkersLock. If the second marker fails, the
                // first stays in the list, leaving an odd count.
                this.linkMarkers.Add(marker);
                marker = new ObjectHelper(claimPoint.X, claimPoint.Y, 0.25f, PredicateCandidate.preferences.MapColor_DropToClaim2.ToArgb());
                this.linkMarkers.Add(marker);
            }
            catch (Exception exception)
            {
                PredicateCandidate.LogError(0x32e, exception);
            }
        }

        /// <summary>
        /// Vector2 here is the Microsoft.DirectX type from the using directives, and its X and Y
        /// come back as floats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vector2 ToMapPoint(int x, int y)
        {
            // Maps a world position to map-local coordinates, centred on the current region. The
            // region span (regionSpanX, regionSpanY) is halved and subtracted, and the offset from
            // the region origin is divided by 16. Example: regionSpanX 2048, regionOriginX 1000 and
            // x 2600 give -1024 + 1600/16 = -924. AddClaimMarker and AddDropMarker repeat this formula
            // inline, so a change here has to be made in all three places.
            return new Vector2(-((float)this.regionSpanX) / 2f + (((float)x - this.regionOriginX) / 16f), -((float)this.regionSpanY) / 2f + (((float)y - this.regionOriginY) / 16f));
        }
    }
}
