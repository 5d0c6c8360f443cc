namespace @void
{
    using Microsoft.DirectX;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal class DicPage
    {
        private object m_TaskPage;
        internal object m_ServerPage;
        private EventHandler prototypePage;
        private EventHandler configPage;
        private EventHandler listenerPage;
        private EventHandler _DecoratorPage;
        private EventHandler productPage;
        private int _TemplatePage;
        private float valPage;
        private float _StatePage;
        private float _StrategyPage;
        private bool m_SystemPage;
        private List<CreatorHelper> _UtilsPage;
        private int m_DefinitionPage;
        private List<int> _ExporterPage;
        internal List<ClientHelper> descriptorPage;
        internal List<IssuerHelper> infoPage;
        internal List<ContextHelper> paramsPage;
        internal List<ObjectHelper> m_DispatcherPage;
        internal List<ObjectHelper> m_PredicatePage;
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
        internal int processPage;
        internal int m_TokenizerPage;
        internal int methodPage;
        internal int merchantPage;
        internal int globalPage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InvokeRecord(EventHandler res)
        {
            // Lock-free add: the loop retries CompareExchange until no other thread has replaced
            // the delegate between the read and the swap, so concurrent subscriptions are not
            // lost. The remove and the other event accessors below follow the same pattern.
            EventHandler handler;
            EventHandler prototypePage = this.prototypePage;
            do
            {
                handler = prototypePage;
                EventHandler handler3 =  handler + res;
                prototypePage = Interlocked.CompareExchange<EventHandler>(ref this.prototypePage, handler3, handler);
            }
            while ((object) prototypePage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelRecord(EventHandler asset)
        {
            EventHandler handler;
            EventHandler prototypePage = this.prototypePage;
            do
            {
                handler = prototypePage;
                // Removing a handler that was never added leaves the delegate unchanged, and the
                // loop still ends after one pass.
                EventHandler handler3 =  handler - asset;
                prototypePage = Interlocked.CompareExchange<EventHandler>(ref this.prototypePage, handler3, handler);
            }
            while ((object) prototypePage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RateRecord(EventHandler v)
        {
            EventHandler handler;
            EventHandler configPage = this.configPage;
            do
            {
                handler = configPage;
                EventHandler handler3 =  handler + v;
                configPage = Interlocked.CompareExchange<EventHandler>(ref this.configPage, handler3, handler);
            }
            while ((object) configPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertRecord(EventHandler instance)
        {
            EventHandler handler;
            EventHandler configPage = this.configPage;
            do
            {
                handler = configPage;
                EventHandler handler3 =  handler - instance;
                configPage = Interlocked.CompareExchange<EventHandler>(ref this.configPage, handler3, handler);
            }
            while ((object) configPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteRecord(EventHandler def)
        {
            EventHandler handler;
            EventHandler listenerPage = this.listenerPage;
            do
            {
                handler = listenerPage;
                EventHandler handler3 =  handler + def;
                listenerPage = Interlocked.CompareExchange<EventHandler>(ref this.listenerPage, handler3, handler);
            }
            while ((object) listenerPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VisitRecord(EventHandler instance)
        {
            EventHandler handler;
            EventHandler listenerPage = this.listenerPage;
            do
            {
                handler = listenerPage;
                EventHandler handler3 =  handler - instance;
                listenerPage = Interlocked.CompareExchange<EventHandler>(ref this.listenerPage, handler3, handler);
            }
            while ((object) listenerPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReflectRecord(EventHandler spec)
        {
            EventHandler handler;
            EventHandler _DecoratorPage = this._DecoratorPage;
            do
            {
                handler = _DecoratorPage;
                EventHandler handler3 =  handler + spec;
                _DecoratorPage = Interlocked.CompareExchange<EventHandler>(ref this._DecoratorPage, handler3, handler);
            }
            while ((object) _DecoratorPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRecord(EventHandler spec)
        {
            EventHandler handler;
            EventHandler _DecoratorPage = this._DecoratorPage;
            do
            {
                handler = _DecoratorPage;
                EventHandler handler3 =  handler - spec;
                _DecoratorPage = Interlocked.CompareExchange<EventHandler>(ref this._DecoratorPage, handler3, handler);
            }
            while ((object) _DecoratorPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InstantiateRecord(EventHandler value)
        {
            EventHandler handler;
            EventHandler productPage = this.productPage;
            do
            {
                handler = productPage;
                EventHandler handler3 =  handler + value;
                productPage = Interlocked.CompareExchange<EventHandler>(ref this.productPage, handler3, handler);
            }
            while ((object) productPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterRecord(EventHandler v)
        {
            EventHandler handler;
            EventHandler productPage = this.productPage;
            do
            {
                handler = productPage;
                EventHandler handler3 =  handler - v;
                productPage = Interlocked.CompareExchange<EventHandler>(ref this.productPage, handler3, handler);
            }
            while ((object) productPage != handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ConnectFacade(EventArgs info)
        {
            // The field is read twice, once for the null check and once for the call. If a handler
            // is removed by another thread in between, the call can see null.
            if (this.prototypePage != null)
            {
                this.prototypePage((object) this, info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void FillFacade(EventArgs first)
        {
            if (this.configPage != null)
            {
                this.configPage((object) this, first);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void DefineFacade(EventArgs item)
        {
            if (this.listenerPage != null)
            {
                this.listenerPage((object) this, item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PublishFacade(EventArgs config)
        {
            if (this._DecoratorPage != null)
            {
                this._DecoratorPage((object) this, config);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CallFacade(EventArgs last)
        {
            if (this.productPage != null)
            {
                this.productPage((object) this, last);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ManagePage()
        {
            // The lock only covers the read of the reference. The returned list is shared, and
            // later changes to it are not covered by m_TaskPage.
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                return this._TemplatePage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemovePage(int spec)
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                this._TemplatePage = spec;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal float PrintPage()
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                return this.valPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal float SelectRecord()
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                return this._StatePage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal float IncludeRecord()
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                return this._StrategyPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeRecord(float config)
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                this._StrategyPage = config;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DisableRecord()
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                return this.m_SystemPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MapRecord(bool loadtask)
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                this.m_SystemPage = loadtask;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<CreatorHelper> ComputeRecord()
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                // Returns the live list rather than a copy, so callers that change it do so
                // outside this lock.
                return this._UtilsPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AwakeRecord(List<CreatorHelper> value)
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                // Replaces the list reference under the lock. Callers that already hold the old
                // list keep reading it.
                this._UtilsPage = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PrepareRecord()
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                return this.m_DefinitionPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitRecord(int item)
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                this.m_DefinitionPage = item;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<int> PushRecord()
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                return this._ExporterPage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OrderRecord(List<int> res)
        {
            object m_TaskPage = this.m_TaskPage;
            lock (m_TaskPage)
            {
                this._ExporterPage = res;
            }
        }

        // Default Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DicPage()
        {
            // Runs before any field is set, so nothing in this instance is initialised yet when it
            // executes.
            ConfigurationQueue.VerifyAdvisor();
            // m_TaskPage guards the scalar settings and the lists handed out below. m_ServerPage
            // guards the marker lists. They are separate locks, so holding one does not block the
            // other.
            this.m_TaskPage = new object();
            this.m_ServerPage = new object();
            // Default display settings: 1280 for the value returned by PrintPage, 0.05 for the two
            // scale values, and the flag starts enabled.
            this.valPage = 1280f;
            this._StatePage = 0.05f;
            this._StrategyPage = 0.05f;
            this.m_SystemPage = true;
            this._UtilsPage = new List<CreatorHelper>();
            this._ExporterPage = new List<int>();
            this.descriptorPage = new List<ClientHelper>();
            this.infoPage = new List<IssuerHelper>();
            this.paramsPage = new List<ContextHelper>();
            this.m_DispatcherPage = new List<ObjectHelper>();
            this.m_PredicatePage = new List<ObjectHelper>();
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
            // CalcPage first sets the real values.
            this.methodPage = 0x800;
            this.merchantPage = 0x800;
            this.globalPage = 0x10;
            // Subscribes to both candidates inside the constructor, so every DicPage instance
            // stays reachable from those static publishers. No unsubscribe appears in this class.
            PredicateCandidate._ObserverCandidate.ViewReg(new EventHandler(this.ComparePage));
            PredicateCandidate._ObserverCandidate.PatchReg(new EventHandler(this.ConnectPage));
            PredicateCandidate._ObserverCandidate.SelectPage(new EventHandler(this.FillPage));
            PredicateCandidate.importerCandidate.ClaimFilterChanged += new EventHandler(this.DefinePage);
            PredicateCandidate.importerCandidate.DropFilterChanged += new EventHandler(this.PublishPage);
            PredicateCandidate.importerCandidate.DropColorsChanged += new EventHandler(this.CallPage);
            PredicateCandidate.importerCandidate.ClaimTimersChanged += new EventHandler(this.CollectPage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComparePage(object init, EventArgs counter)
        {
            // The rebuild runs before the stored result of StopReg is passed on, so listeners of
            // DefineFacade fire first.
            this.LogoutPage();
            PredicateCandidate.poolCandidate.RatePage(PredicateCandidate._ObserverCandidate.StopReg());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConnectPage(object instance, EventArgs cust)
        {
            this.CheckPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillPage(object param, EventArgs counter)
        {
            this.StartPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefinePage(object value, EventArgs second)
        {
            this.LogoutPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PublishPage(object spec, EventArgs ivk)
        {
            this.CheckPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CallPage(object value, EventArgs attr)
        {
            this.CheckPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectPage(object item, EventArgs b)
        {
            this.StartPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LogoutPage()
        {
            // Clears or rebuilds the registry state first, then tells subscribers that the first
            // marker group changed. The two later steps follow the same pattern for their own
            // groups.
            PredicateCandidate._ObserverCandidate.PublishReg();
            this.DefineFacade(new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CheckPage()
        {
            PredicateCandidate._ObserverCandidate.CallReg();
            this.PublishFacade(new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartPage()
        {
            PredicateCandidate._ObserverCandidate.SortReg();
            this.CallFacade(new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalcPage(int row_last)
        {
            // Setting the same region again does nothing, so no redraw notifications are raised
            // for a repeated index.
            if (row_last != this.ManagePage())
            {
                this.RemovePage(row_last);
                // The region rectangle is read again through ManagePage for each field. The index
                // was just stored, so all four reads see the same entry unless another thread sets
                // it in between. An index outside m_Class throws here, after the new index has
                // already been stored.
                this.processPage = PredicateCandidate._ObserverCandidate.m_Class[this.ManagePage()].X;
                this.m_TokenizerPage = PredicateCandidate._ObserverCandidate.m_Class[this.ManagePage()].Y;
                // Width and height are scaled by 0x200 (512). Example: a region 4 wide gives
                // methodPage 2048, so the map spans -1024 to +1024 after halving.
                this.methodPage = PredicateCandidate._ObserverCandidate.m_Class[this.ManagePage()].Width * 0x200;
                this.merchantPage = PredicateCandidate._ObserverCandidate.m_Class[this.ManagePage()].Height * 0x200;
                // The order matters. The region change is announced first, then the three rebuild
                // steps run. Each of them resets its store on
                // PredicateCandidate._ObserverCandidate before raising its own change event.
                this.ConnectFacade(new EventArgs());
                this.LogoutPage();
                this.CheckPage();
                this.StartPage();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RestartPage(float instance)
        {
            // Exact float comparison: only a value that differs bit for bit triggers the store and
            // the notification.
            if (instance != this.IncludeRecord())
            {
                this.ChangeRecord(instance);
                this.FillFacade(new EventArgs());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExcludePage(bool verifyinstance)
        {
            // Only a real change of the flag stores it and raises the notification that
            // RestartPage also uses.
            if (verifyinstance != this.DisableRecord())
            {
                this.MapRecord(verifyinstance);
                this.FillFacade(new EventArgs());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ViewPage(int start_ident, int connection_Ptr, int previous_role, int rowfirst2, int init3_low, DateTime ivk4, long start_col5)
        {
            try
            {
                Color color = Color.AntiqueWhite;
                // An index outside the configured color list falls back to AntiqueWhite instead of
                // throwing. A negative start_ident still passes this check, and the indexer then
                // throws into the catch below.
                if (start_ident < PredicateCandidate.importerCandidate.GetResourceColors().Count)
                {
                    color = PredicateCandidate.importerCandidate.GetResourceColors()[start_ident];
                }
                // Both lists are appended under the same lock, so a reader holding m_ServerPage
                // sees infoPage and descriptorPage grow in step. This applies only while every
                // reader also takes m_ServerPage.
                lock (this.m_ServerPage)
                {
                    // The X and Y expressions use the same transform as PatchPage: half the region
                    // span subtracted, plus the offset from the region origin divided by 16.
                    // Example: merchantPage 2048, m_TokenizerPage 0 and previous_role 320 give
                    // -1024 + 20 = -1004.
                    this.infoPage.Add(new IssuerHelper(-((float)this.methodPage) / 2f + (((float)connection_Ptr - this.processPage) / 16f), -((float)this.merchantPage) / 2f + (((float)previous_role - this.m_TokenizerPage) / 16f), 0.02f, color.ToArgb()));
                    // The descriptor keeps the same position and ARGB color as the marker above,
                    // plus the raw log fields, so each marker has a matching entry.
                    this.descriptorPage.Add(new ClientHelper(-((float)this.methodPage) / 2f + (((float)connection_Ptr - this.processPage) / 16f), -((float)this.merchantPage) / 2f + (((float)previous_role - this.m_TokenizerPage) / 16f), color.ToArgb(), rowfirst2, init3_low,  start_ident, ivk4, start_col5));
                }
            }
            catch (Exception exception)
            {
                // Failures are reported with a code specific to this method and then swallowed, so
                // a bad point drops that marker and does not stop the rest of the log. FindPage
                // and VerifyPage use their own codes in the same way.
                PredicateCandidate.CollectIterator(0x330, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FindPage(Template config)
        {
            try
            {
                float x_Pos = -((float)this.methodPage) / 2f + (((float)config.dropPosition.X - this.processPage) / 16f);
                float y_Pos = -((float)this.merchantPage) / 2f + (((float)config.dropPosition.Y - this.m_TokenizerPage) / 16f);
                float size = 0.01f;
                // The half-size of the marker quad in map units, using the same divide by 16 as
                // the position. Example: dropRadius 32 gives a step of 2.
                float step = (float) (config.dropRadius / 16.0);
                int num5 = 0;
                // Unlike ViewPage and VerifyPage, paramsPage is appended without taking
                // m_ServerPage.
                if (config.dropKind == 0)
                {
                    // A zero claimId picks the first color and the smaller size, and any other
                    // value picks the second. Each kind's second size is about 0.003 larger.
                    if (config.claimId == 0L)
                    {
                        num5 = PredicateCandidate.importerCandidate.DropColor_Ore1.ToArgb();
                        size = 0.011f;
                    }
                    else
                    {
                        num5 = PredicateCandidate.importerCandidate.DropColor_Ore2.ToArgb();
                        size = 0.014f;
                    }
                    // Six vertices, meaning two triangles, each with a texture coordinate pair in
                    // the last two arguments. The corners sit at ±step around the centre.
                    this.paramsPage.Add(new ContextHelper(x_Pos - step, y_Pos - step, size, num5, 0f, 1f));
                    this.paramsPage.Add(new ContextHelper(x_Pos - step, y_Pos + step, size, num5, 0f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos + step, y_Pos - step, size, num5, 1f, 1f));
                    this.paramsPage.Add(new ContextHelper(x_Pos - step, y_Pos + step, size, num5, 0f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos + step, y_Pos + step, size, num5, 1f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos + step, y_Pos - step, size, num5, 1f, 1f));
                }
                else if (config.dropKind == 1)
                {
                    if (config.claimId == 0L)
                    {
                        num5 = PredicateCandidate.importerCandidate.DropColor_Enm1.ToArgb();
                        size = 0.012f;
                    }
                    else
                    {
                        num5 = PredicateCandidate.importerCandidate.DropColor_Enm2.ToArgb();
                        size = 0.015f;
                    }
                    // For enemy drops the corners lie on the axes instead of the diagonals.
                    // Multiplying by √2 keeps their distance from the centre equal to a diagonal
                    // corner of the square: step 2 gives about 2.83.
                    float factor = (float)Math.Sqrt(2.0);
                    this.paramsPage.Add(new ContextHelper(x_Pos - (factor * step), y_Pos, size, num5, 0f, 1f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos + (factor * step), size, num5, 0f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos - (factor * step), size, num5, 1f, 1f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos + (factor * step), size, num5, 0f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos + (factor * step), y_Pos, size, num5, 1f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos - (factor * step), size, num5, 1f, 1f));
                }
                else
                {
                    if (config.claimId == 0L)
                    {
                        num5 = PredicateCandidate.importerCandidate.DropColor_Tre1.ToArgb();
                        size = 0.013f;
                    }
                    else
                    {
                        num5 = PredicateCandidate.importerCandidate.DropColor_Tre2.ToArgb();
                        size = 0.016f;
                    }
                    // Treasure uses the same axis-aligned √2 layout as enemy drops and differs
                    // only in color and size. Any dropKind value other than 0 or 1 lands here.
                    float num4 = (float)Math.Sqrt(2.0);
                    this.paramsPage.Add(new ContextHelper(x_Pos - (num4 * step), y_Pos, size, num5, 0f, 1f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos + (num4 * step), size, num5, 0f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos - (num4 * step), size, num5, 1f, 1f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos + (num4 * step), size, num5, 0f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos + (num4 * step), y_Pos, size, num5, 1f, 0f));
                    this.paramsPage.Add(new ContextHelper(x_Pos, y_Pos - (num4 * step), size, num5, 1f, 1f));
                }
            }
            catch (Exception exception)
            {
                PredicateCandidate.CollectIterator(0x32d, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void VerifyPage(int referenceend, int num_token, int field_offset, int length_config2)
        {
            try
            {
                // Both ends of a claim link are converted with PatchPage, so they follow the
                // current region offset. Two markers are added, one for each end, in two different
                // colors.
                Vector2 vector = this.PatchPage(referenceend, num_token);
                Vector2 vector2 = this.PatchPage(field_offset, length_config2);
                ObjectHelper helper = new ObjectHelper(vector.X, vector.Y, 0.25f, PredicateCandidate.importerCandidate.MapColor_DropToClaim1.ToArgb());
                this.m_DispatcherPage.Add(helper);
                helper = new ObjectHelper(vector2.X, vector2.Y, 0.25f, PredicateCandidate.importerCandidate.MapColor_DropToClaim2.ToArgb());
                this.m_DispatcherPage.Add(helper);
            }
            catch (Exception exception)
            {
                PredicateCandidate.CollectIterator(0x32e, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Vector2 PatchPage(int setup_Y, int no__pol)
        {
            // Maps a world position to map-local coordinates, centred on the current region. The
            // region span (methodPage, merchantPage) is halved and subtracted, and the offset from
            // the region origin is divided by 16. Example: methodPage 2048, processPage 1000 and
            // setup_Y 2600 give -1024 + 1600/16 = -924. ViewPage and FindPage repeat this formula
            // inline, so a change here has to be made in all three places.
            return new Vector2(-((float)this.methodPage) / 2f + (((float)setup_Y - this.processPage) / 16f), -((float)this.merchantPage) / 2f + (((float)no__pol - this.m_TokenizerPage) / 16f));
        }
    }
}
