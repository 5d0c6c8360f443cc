/*
 * Keeps a per-user SQLite database of claims, drops, runs and related rows. It also loads server,
 * rule-mod and region lookup tables from QueueHelper text into parallel arrays indexed by id.
 * OpenDatabase must run first: it derives the connection values from the user id, runs a setup
 * command, seeds a pool of 5000 local claim ids, loads the three lookup tables and only then sets
 * m_DatabaseReady, without which every other database method does nothing. New claims take their
 * id from the pool, and SyncClaimIds later renumbers them to the ids returned by
 * QueueHelper.SetupAttribute and gives freed ids back. StoreClaim, UpdateClaim and SyncClaimIds
 * serialise their writes on m_WriteLock while m_IdPoolLock guards the pool, and five events
 * announce changes. The filter fragments built by LoadClaims and LoadDrops are kept in fields, so
 * ExportTestfields reuses whatever LoadClaims last built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using DrasaNia;

namespace @void
{
 internal class Authentication
 {
    #region Variables
    /// <summary>
    /// Guards m_FreeIds and m_CurrentId, and AddObserver takes it as well for m_Observers, so
    /// holding it blocks id-pool work and observer registration alike.
    /// </summary>
    object m_IdPoolLock;
    /// <summary>
    /// Held by StoreClaim, UpdateClaim and SyncClaimIds from opening their connection until their
    /// writes end, so these three never write at the same time. It is internal, so code outside
    /// this class can hold it too. SyncClaimIds takes PredicateCandidate.mapState.m_MarkersLock
    /// while holding it, so any code needing both should take them in that same order.
    /// </summary>
    internal object m_WriteLock;

    /// <summary>
    /// Handler lists for the five notifications. They change only through the Add and Remove
    /// methods below, which publish a new combined delegate atomically. The On methods copy the
    /// field before calling it.
    /// </summary>
    EventHandler databaseOpened;
    EventHandler claimsChanged;
    EventHandler dropsChanged;
    EventHandler runsChanged;
    EventHandler claimTimesChanged;
    
    /// <summary>
    /// Wraps one local claim id so that HasLocalId can be passed to List.FindIndex as a Predicate,
    /// finding the claim detail whose CreatedId equals that id.
    /// </summary>
    sealed class PrinterAttribute
    {
        /// <summary>
        /// Filled after construction. SyncClaimIds parses it with long.TryParse, which leaves 0
        /// when the text is not a number, and skips the match when it is not positive.
        /// </summary>
        public long localId;

        public PrinterAttribute()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
        
        /// <summary>
        /// A localId of 0 would also match details whose CreatedId is 0, but SyncClaimIds only
        /// searches with a positive id.
        /// </summary>
        internal bool HasLocalId(ClientHelper clientHelper)
        {
            return clientHelper.CreatedId == localId;
        }
    }

    /// <summary>
    /// Set true only at the end of OpenDatabase, after setup and the three lookup loads, and
    /// nothing in this class sets it back. Every database method checks it and returns quietly when
    /// it is false. GetDatabaseStatus reads it to decide whether to query at all.
    /// </summary>
    public bool m_DatabaseReady;

    /// <summary>
    /// Pool of local claim ids not yet used by a stored row, kept free of duplicates by AddFreeId.
    /// PrepareDatabase fills it with 5000 ascending ids. TakeFreeId removes from the front, and ids
    /// given back by SyncClaimIds are appended at the end.
    /// </summary>
    List<long> m_FreeIds;
    /// <summary>
    /// Read and written only under m_IdPoolLock, through GetCurrentId and SetCurrentId.
    /// SyncClaimIds leaves the stored row with this id out of the list it sends.
    /// </summary>
    long m_CurrentId;
    /// <summary>
    /// Both hold Base64 text of an MD5 digest of a fixed prefix plus the user id, set by
    /// PrepareDatabase. Every connection string is concatenated from them, so until PrepareDatabase
    /// runs they keep their constructor values.
    /// </summary>
    string m_DbPassword;
    string m_DbFile;

    List<Observer> m_Observers;
    
    /// <summary>
    /// Ids of claims changed locally, by UpdateClaim or by the update branch of StoreClaim. Add is
    /// unchecked, so an id can appear more than once, which is harmless because SyncClaimIds only
    /// tests membership. SyncClaimIds uses that test to pick an extra SQL fragment and clears the
    /// list at its start and after handling a reply.
    /// </summary>
    List<long> m_ChangedIds;

    /// <summary>
    /// Parallel arrays indexed by region id. LoadRegions sizes them to its line count and fills
    /// them, and after a successful load slot 0 holds the default region.
    /// </summary>
    internal Rectangle[] regionBounds;
    internal int[] regionZoneFlags;
    internal string[] regionNames;
    /// <summary>
    /// Parallel arrays indexed by server id, filled by LoadServers together with the Publisher
    /// objects in servers, which carry the same values. ExportTestfields and ImportClaims index
    /// serverNames directly with ids read from rows, so those ids must fall inside the loaded
    /// range.
    /// </summary>
    internal string[] serverNames;
    internal string[] serverShortNames;
    internal int[] serverTypes;
    /// <summary>
    /// Indexed by rule-mod id and filled by LoadRuleMods, with slot 0 reset to a default name and
    /// value 0.
    /// </summary>
    internal string[] ruleModNames;
    internal float[] ruleModValues;
    internal int[] serverAreaIds;
    internal string[] serverIcons;
    internal float[] serverSecs;
    internal Publisher[] servers;

    /// <summary>
    /// SQL fragments rebuilt from preferences: LoadClaims sets the claim filters and
    /// m_RegionFilter, and LoadDrops sets the drop filters. ExportTestfields with map filters
    /// splices the claim fragments in as they stand, so it sees the last LoadClaims result or the
    /// constructor values.
    /// </summary>
    string m_HiddenResourceFilter;
    string m_HiddenSizeFilter;
    string m_ClaimDateFilter;
    string m_ClaimDepthFilter;
    string m_ClaimCoordFilter;
    string m_OwnClaimsFilter;
    string m_RegionFilter;
    string m_DropRunFilter;
    string m_DropDateFilter;
    string m_DropCoordFilter;
    string m_DropAgeFilter;
    string m_DropKindFilter;



    /// <summary>
    /// Subscribes without a lock. The loop reads the current list, builds a combined delegate and
    /// stores it only if the field still holds the list it read. If another thread changed the
    /// field in between, CompareExchange returns that other value, the test fails and the loop
    /// retries with fresh data, so a concurrent add or remove is never overwritten.
    /// </summary>
    public void AddDatabaseOpenedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = databaseOpened;
            result = (EventHandler) Delegate.Combine(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref databaseOpened, result, previous) != previous);
    }



    /// <summary>
    /// Delegate.Remove returns null once the last handler is gone, which the raise methods treat as
    /// having no subscribers. Removing a handler that was never added leaves the list unchanged,
    /// and the same retry loop guards against concurrent changes.
    /// </summary>
    public void RemoveDatabaseOpenedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = databaseOpened;
            result = (EventHandler) Delegate.Remove(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref databaseOpened, result, previous) != previous);
    }

    /// <summary>
    /// Same compare-and-exchange loop, applied to claimsChanged. Delegate.Combine accepts
    /// duplicates, so adding one handler twice makes it run twice per event.
    /// </summary>
    public void AddClaimsChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = claimsChanged;
            result = (EventHandler)Delegate.Combine(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref claimsChanged, result, previous) != previous);
    }

    /// <summary>
    /// Delegate.Remove takes out only the last occurrence of the handler, so a handler added twice
    /// needs two removals.
    /// </summary>
    public void RemoveClaimsChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do
        {
            previous = claimsChanged;
            result = (EventHandler)Delegate.Remove(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref claimsChanged, result, previous) != previous);
    }

    /// <summary>
    /// Same retry loop for dropsChanged, which StoreClaim, StoreDrop, CustomizeReg, StoreParams,
    /// DeleteRun and ImportDescriptors raise.
    /// </summary>
    public void AddDropsChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = dropsChanged;
            result = (EventHandler) Delegate.Combine(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref dropsChanged, result, previous) != previous);
    }
    

    public void RemoveDropsChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = dropsChanged;
            result = (EventHandler) Delegate.Remove(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref dropsChanged, result, previous) != previous);
    }

    /// <summary>
    /// Same retry loop for runsChanged, which StoreRun, UpdateRun, DeleteRun and ImportDescriptors
    /// raise.
    /// </summary>
    public void AddRunsChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = runsChanged;
            result = (EventHandler) Delegate.Combine(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref runsChanged, result, previous) != previous);
    }
    public void RemoveRunsChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = runsChanged;
            result = (EventHandler) Delegate.Remove(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref runsChanged, result, previous) != previous);
    }

    /// <summary>
    /// Same retry loop for claimTimesChanged, raised after StoreClaim writes a timer row and after
    /// UpdateClaimsAtPosition runs.
    /// </summary>
    public void AddClaimTimesChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = claimTimesChanged;
            result = (EventHandler) Delegate.Combine(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref claimTimesChanged, result, previous) != previous);
    }
    
    public void RemoveClaimTimesChangedHandler(EventHandler handler)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = claimTimesChanged;
            result = (EventHandler) Delegate.Remove(previous, handler);
        } while (System.Threading.Interlocked.CompareExchange(ref claimTimesChanged, result, previous) != previous);
    }



    /// <summary>
    /// The field is copied into a local before the null test. A handler removed on another thread
    /// between the test and the call then cannot turn the call into a null dereference. Handlers
    /// run synchronously on the thread that raises the event.
    /// </summary>
    protected virtual void OnDatabaseOpened(EventArgs e)
    {
        EventHandler handler = databaseOpened;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    /// <summary>
    /// Raised by DownloadTestfields, SyncClaimIds, StoreClaim, UpdateClaim, ImportClaims and
    /// ResetIdleNodes after they write, using the same local-copy pattern.
    /// </summary>
    protected virtual void OnClaimsChanged(EventArgs e)
    {
        EventHandler handler = claimsChanged;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected virtual void OnDropsChanged(EventArgs e)
    {
        EventHandler handler = dropsChanged;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected virtual void OnRunsChanged(EventArgs e)
    {
        EventHandler handler = runsChanged;
        if (handler != null)
        {
            handler(this, e);
        }
    }
    
    protected virtual void OnClaimTimesChanged(EventArgs e)
    {
        EventHandler handler = claimTimesChanged;
        if (handler != null)
        {
            handler(this, e);
        }
    }
    #endregion



    /// <summary>
    /// Reads under m_IdPoolLock so that a concurrent SetCurrentId can never leave the 64-bit value
    /// half written when it is read.
    /// </summary>
    internal long GetCurrentId()
    {
        lock (m_IdPoolLock)
        {
            return m_CurrentId;
        }
    }
    internal void SetCurrentId(long id)
    {
        lock (m_IdPoolLock)
        {
            m_CurrentId = id;
        }
    }
    
    /// <summary>
    /// Order matters here. PrepareDatabase sets the connection values that every later database
    /// call needs, and the three loads read QueueHelper text rather than the database.
    /// m_DatabaseReady is set and the event raised only after the lookups, so handlers see filled
    /// arrays. Each step catches its own exceptions, so the flag is set and the event raised even
    /// when a step failed.
    /// </summary>
    internal void OpenDatabase()
    {
        PrepareDatabase();
        LoadServers();
        LoadRuleMods();
        LoadRegions();
        m_DatabaseReady = true;
        OnDatabaseOpened(new EventArgs());
    }

    internal void PrepareDatabase()
    {
        try
        {
            // The value is the Base64 text of the 16-byte MD5 digest of a fixed prefix followed by
            // the decimal user id. Each user id therefore gets its own value, and 16 bytes always
            // give 24 Base64 characters.
            int userId = PredicateCandidate.bridgeCandidate.GetUserId();
            System.Security.Cryptography.MD5 csp = System.Security.Cryptography.MD5.Create();
            byte[] checksumBytes = System.Text.Encoding.ASCII.GetBytes(ReponseQueue.StartFilter(62) + userId.ToString());
            byte[] hashBytes = csp.ComputeHash(checksumBytes);
            m_DbPassword = Convert.ToBase64String(hashBytes);

            // token
            checksumBytes = System.Text.Encoding.ASCII.GetBytes(ReponseQueue.StartFilter(110) + userId.ToString());
            hashBytes = csp.ComputeHash(checksumBytes);
            // The file name comes from a second digest with a different prefix. Its Base64 text
            // passes through three character replacements and gets a fixed prefix and suffix, so
            // one user id always maps to one file.
            m_DbFile = ReponseQueue.StartFilter(128) + Convert.ToBase64String(hashBytes).Replace(ReponseQueue.StartFilter(140), ReponseQueue.StartFilter(146)).Replace(ReponseQueue.StartFilter(152), ReponseQueue.StartFilter(158)).Replace(ReponseQueue.StartFilter(164), ReponseQueue.StartFilter(170)) + ReponseQueue.StartFilter(176);

            // GetDatabaseStatus reads the database only while m_DatabaseReady is already true. The
            // first OpenDatabase therefore gets 0 here, and only a later call can prepend the
            // status-1 command.
            int status = GetDatabaseStatus();
            // open connection and execute queries
            using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword)) 
            {
                connection.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(connection))
                {
                    // Text is assembled so that the status-1 part, when present, comes before the
                    // fixed setup part, and both go to the same ExecuteNonQuery call.
                    cmd.CommandText = "";
                    if (status == 1)
                    {
                         cmd.CommandText += ReponseQueue.StartFilter(244);
                    }
                    cmd.CommandText += ReponseQueue.StartFilter(842);
                    cmd.ExecuteNonQuery();

                    SQLiteDataReader sqlite_datareader;
                    // Seeds the pool with the 5000 ids 4999995000 through 4999999999 in ascending
                    // order. AddFreeId skips any id already present, so a repeated PrepareDatabase
                    // does not duplicate them.
                    for (long i = 4999995000; i < 5000000000; i++)
                    {
                        // fill the pool with candidate ids
                        AddFreeId(i);
                    }

                    // get server ids
                    cmd.CommandText = ReponseQueue.StartFilter(8040);
                    
                    // Every id the query returns is taken out of the pool so that TakeFreeId
                    // cannot hand it out again. Ids outside the seeded range are ignored, because
                    // RemoveFreeId just returns false for them.
                    sqlite_datareader = cmd.ExecuteReader();
                    while (sqlite_datareader.Read())
                    {
                        // get the id from row
                        long idMode = sqlite_datareader.GetInt64(0);
                        
                        // remove used id from the pool
                        RemoveFreeId(idMode);
                    }
                    sqlite_datareader.Close();
                }
                connection.Close();
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(8396), ex); }
    }

    /// <summary>
    /// Joins the second column of every row of one fixed query, each value followed by a
    /// terminator, and maps the joined text to 0, 1 or 2 by whole-string comparison. No rows, a
    /// closed database or any text other than the two known values all give 0.
    /// </summary>
    int GetDatabaseStatus()
    {
        // get status for client. if there is no entry, returns 0, not found
        string status = ReponseQueue.StartFilter(0);
        if (m_DatabaseReady)
        {
            using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
            {
                connection.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(connection))
                {
                    cmd.CommandText = ReponseQueue.StartFilter(8438);

                    SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                    while (sqlite_datareader.Read())
                    {
                        // GetValue then ToString turns a NULL column into empty text, so a NULL
                        // row adds only the terminator.
                        status += sqlite_datareader.GetValue(1).ToString() + ReponseQueue.StartFilter(8496);
                    }
                    sqlite_datareader.Close();
                }
                connection.Close();
            }
        }
        if (status == ReponseQueue.StartFilter(0))
        {
            return 0;
        }
        else if (status == ReponseQueue.StartFilter(8502))
        {
            return 1;
        }
        else if (status == ReponseQueue.StartFilter(8652))
        {
            return 2;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Parses the QueueHelper server list, with lines cut by one separator and fields by another,
    /// into the server arrays and Publisher objects. An empty configuration leaves the previous
    /// arrays untouched, which on a first load means the constructor's one-entry defaults.
    /// </summary>
    internal void LoadServers()
    {
        try
        {
            string configuration = QueueHelper.EnableAttribute();
            if (configuration.Length > 0)
            {
                string[] listOfServers_split = new string[] { ReponseQueue.StartFilter(8840) };
                string[] arrayOfServers = configuration.Split(listOfServers_split, StringSplitOptions.RemoveEmptyEntries);
                // Every array is sized by the line count, so ids must lie in 0 to count minus 1.
                // An id at or above the count makes the index throw, and the catch below ends the
                // load with later lines unread. Slots that no line fills stay null or 0.
                serverNames = new string[arrayOfServers.Length];
                serverShortNames = new string[arrayOfServers.Length];

                serverTypes = new int[arrayOfServers.Length];
                serverAreaIds = new int[arrayOfServers.Length];
                serverIcons = new string[arrayOfServers.Length];
                serverSecs = new float[arrayOfServers.Length];
                servers = new Publisher[arrayOfServers.Length];

                foreach (string serverLine in arrayOfServers)
                {
                    // server line is : 'server id' | tyi | areaid | city | secs | name
                    string[] splittedServer_split = new string[] { ReponseQueue.StartFilter(6) };
                    string[] splittedServer = serverLine.Split(splittedServer_split, StringSplitOptions.RemoveEmptyEntries);

                    // Lines with fewer than six fields are skipped, and fields after the sixth are
                    // ignored. TryParse leaves 0 on bad text, so a malformed id lands in slot 0,
                    // which the defaults below then overwrite.
                    if (splittedServer.Length >= 6)
                    {
                        int id = 0;
                        int type = 0;
                        int areaId = 0;
                        string iconName = ReponseQueue.StartFilter(0);
                        float secs = 0;
                        string name = ReponseQueue.StartFilter(0);
                        int.TryParse(splittedServer[0], out id);
                        int.TryParse(splittedServer[1], out type);
                        int.TryParse(splittedServer[2], out areaId);
                        iconName = splittedServer[3];
                        float.TryParse(splittedServer[4], out secs);
                        name = splittedServer[5];

                        servers[id] = new Publisher();
                        servers[id].entryIndex = id;
                        serverNames[id] = name;
                        servers[id].fullName = name;
                        // Short names are capped at 20 characters: a 25-character name keeps its
                        // first 20, and a name of 20 or fewer is kept whole.
                        if (name.Length > 20) {
                             serverShortNames[id] = name.Remove(20);
                             servers[id].shortName = name.Remove(20);
                        } else {
                             serverShortNames[id] = name;
                             servers[id].shortName = name;
                        }
                        
                        serverTypes[id] = type;
                        servers[id].tabGroup = type;
                        serverIcons[id] = iconName;
                        servers[id].iconName = iconName;
                        serverSecs[id] = secs;
                        servers[id].sortKey = secs;
                        serverAreaIds[id] = areaId;
                        servers[id].subRange = areaId;
                    }
                }

                // add default items
                serverNames[0] = ReponseQueue.StartFilter(8846);
                // After parsing, slot 0 is overwritten with the default entry, replacing anything
                // a line with id 0 wrote. Lookups of index 0 therefore find the default after any
                // successful load.
                serverShortNames[0] = ReponseQueue.StartFilter(8846);
                serverIcons[0] = ReponseQueue.StartFilter(8864);
                servers[0] = new Publisher();
                servers[0].entryIndex = 0;
                servers[0].fullName = ReponseQueue.StartFilter(8846);
                servers[0].shortName = ReponseQueue.StartFilter(8846);
                servers[0].tabGroup = 0;
                servers[0].iconName = ReponseQueue.StartFilter(8864);
                servers[0].sortKey = 0;
                servers[0].subRange = 0;
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(8874), ex); }
    }
    
    /// <summary>
    /// Same line and field separators as LoadServers, but a line must have exactly three fields,
    /// id, name and value. Lines with more or fewer are skipped rather than truncated.
    /// </summary>
    internal void LoadRuleMods()
    {
        try
        {
            string configuration = QueueHelper.QueryAttribute();
            if (configuration.Length > 0)
            {
                string[] listOfServers_split = new string[] { ReponseQueue.StartFilter(8840) };
                string[] arrayOfServers = configuration.Split(listOfServers_split, StringSplitOptions.RemoveEmptyEntries);
                ruleModNames = new string[arrayOfServers.Length];
                ruleModValues = new float[arrayOfServers.Length];

                foreach (string line in arrayOfServers)
                {
                    string[] splittedServer_split = new string[] { ReponseQueue.StartFilter(6) };
                    string[] splittedServer = line.Split(splittedServer_split, StringSplitOptions.RemoveEmptyEntries);

                    if (splittedServer.Length == 3)
                    {
                        int id = 0;
                        string name = ReponseQueue.StartFilter(0);
                        float value = 0;

                        int.TryParse(splittedServer[0], out id);
                        name = splittedServer[1];
                        float.TryParse(splittedServer[2], out value);

                        // Ids index the arrays directly, with the same bound as in LoadServers: an
                        // id not below the line count throws and ends the load in the catch.
                        ruleModNames[id] = name;
                        ruleModValues[id] = value;
                    }
                }

                // add default items
                ruleModNames[0] = ReponseQueue.StartFilter(8846);
                // Slot 0 is reset to the default name with value 0 after the lines are read.
                ruleModValues[0] = 0;
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(8940), ex); }
    }
    
    /// <summary>
    /// Reads region lines with exactly seven fields into the region arrays. Rectangle is a struct,
    /// so setting X, Y, Width and Height through the array index changes the stored element in
    /// place rather than a copy.
    /// </summary>
    internal void LoadRegions()
    {
        try
        {
            string configuration = QueueHelper.LoginAttribute();
            if (configuration.Length > 0)
            {
                string[] arrayOfServers_split = new string[] { ReponseQueue.StartFilter(8840) };
                string[] arrayOfServers = configuration.Split(arrayOfServers_split, StringSplitOptions.RemoveEmptyEntries);

                regionNames = new string[arrayOfServers.Length];
                regionBounds = new Rectangle[arrayOfServers.Length];
                regionZoneFlags = new int[arrayOfServers.Length];

                foreach (string line in arrayOfServers)
                {
                    // server line is : 'server id' | name | offsetX | offsetY | width | height | zoneFlag
                    string[] splittedServer_split = new string[] { ReponseQueue.StartFilter(6) };
                    string[] splittedServer = line.Split(splittedServer_split, StringSplitOptions.RemoveEmptyEntries);

                    if (splittedServer.Length == 7)
                    {
                        int id = 0;
                        string name = ReponseQueue.StartFilter(0);
                        int x = 0;
                        int y = 0;
                        int width = 0;
                        int height = 0;
                        int zoneFlag = 0;
                        
                        int.TryParse(splittedServer[0], out id);
                        name = splittedServer[1];
                        int.TryParse(splittedServer[2], out x);
                        int.TryParse(splittedServer[3], out y);
                        int.TryParse(splittedServer[4], out width);
                        int.TryParse(splittedServer[5], out height);
                        int.TryParse(splittedServer[6], out zoneFlag);

                        regionNames[id] = name;
                        regionBounds[id].X = x;
                        regionBounds[id].Y = y;
                        regionBounds[id].Width = width;
                        regionBounds[id].Height = height;
                        regionZoneFlags[id] = zoneFlag;
                    }
                }

                regionNames[0] = ReponseQueue.StartFilter(8846);
                // Region 0 is reset to the default name, with bounds of 512 by 512 at the origin
                // and zone flag 0.
                regionBounds[0] = new Rectangle(0, 0, 512, 512);
                regionZoneFlags[0] = 0;
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(9006), ex); }
    }
    
    /// <summary>
    /// Pulls rows from QueueHelper.RunAttribute in batches and inserts them, repeating while the
    /// reply reports rows still outstanding. Progress goes to the BackgroundWorker, whose user
    /// state is the outstanding count.
    /// </summary>
    internal void DownloadTestfields(BackgroundWorker worker)
    {
        try
        {
            int countryId = 0;
            int areaId = 0;

            #region update testfields, add if new
            // With the database closed nothing is fetched, and the worker gets no progress report
            // at all.
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword)) 
                {
                    connection.Open();

                    // get testfield
                    int counter = 0;
                    // Each pass first reads the key pair to ask for. The loop ends only when
                    // counter is exactly 0: after an empty reply, after a parse or insert failure,
                    // or when the reported count equals the data rows received.
                    do
                    {
                        counter = 0;
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            // The user id appears twice in the query. With no rows, countryId and
                            // areaId keep their values from the previous pass, or 0 on the first
                            // pass; with several rows the last one wins.
                            cmd.CommandText = ReponseQueue.StartFilter(9076) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(9588) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(9992);

                            SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();

                            // read
                            while (sqlite_datareader.Read())
                            {
                                countryId = sqlite_datareader.GetInt32(0);
                                areaId = sqlite_datareader.GetInt32(1);
                            }
                            sqlite_datareader.Close();
                        }

                        // query
                        string reply = QueueHelper.RunAttribute(countryId, areaId);
                        // An empty reply leaves counter at the 0 set at the top of the pass, so
                        // the loop stops without raising OnClaimsChanged.
                        if (reply.Length > 0)
                        {
                            string[] rowsOfData_split = new string[] { ReponseQueue.StartFilter(8840) };
                            string[] splittedVal_split = new string[] { ReponseQueue.StartFilter(0) };
                            string[] rowsOfData = reply.Split(rowsOfData_split, StringSplitOptions.RemoveEmptyEntries);

                            try
                            {
                                // The first row carries the outstanding count as its second field.
                                // A missing field or non-numeric text throws into the catch below.
                                // The count is reported at 0 percent before any insert.
                                counter = int.Parse(rowsOfData[0].Split(splittedVal_split, StringSplitOptions.RemoveEmptyEntries)[1]);
                                worker.ReportProgress(0, counter);

                                // put all into table
                                using (var transaction = connection.BeginTransaction())
                                {
                                    // All inserts of one batch share a transaction and a single
                                    // command whose ten parameters are rebound for each row, so
                                    // the batch is written in one commit.
                                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                                    {
                                        SQLiteParameter idp = new SQLiteParameter(ReponseQueue.StartFilter(10276));
                                        SQLiteParameter xp = new SQLiteParameter(ReponseQueue.StartFilter(10284));
                                        SQLiteParameter yp = new SQLiteParameter(ReponseQueue.StartFilter(10302));
                                        SQLiteParameter serverProdp = new SQLiteParameter(ReponseQueue.StartFilter(10316));
                                        SQLiteParameter serverp = new SQLiteParameter(ReponseQueue.StartFilter(10328));
                                        SQLiteParameter itemidp = new SQLiteParameter(ReponseQueue.StartFilter(10354));
                                        SQLiteParameter testnamep = new SQLiteParameter(ReponseQueue.StartFilter(10376));
                                        SQLiteParameter testfiedlp = new SQLiteParameter(ReponseQueue.StartFilter(10388));
                                        SQLiteParameter testconditionp = new SQLiteParameter(ReponseQueue.StartFilter(10400));
                                        SQLiteParameter isChangep = new SQLiteParameter(ReponseQueue.StartFilter(10422));

                                        cmd.CommandText = ReponseQueue.StartFilter(10438);
                                        cmd.Parameters.Add(idp);
                                        cmd.Parameters.Add(xp);
                                        cmd.Parameters.Add(yp);
                                        cmd.Parameters.Add(serverProdp);
                                        cmd.Parameters.Add(serverp);
                                        cmd.Parameters.Add(itemidp);
                                        cmd.Parameters.Add(testnamep);
                                        cmd.Parameters.Add(testfiedlp);
                                        cmd.Parameters.Add(testconditionp);
                                        cmd.Parameters.Add(isChangep);

                                        string[] splittedRow_split = new string[] { ReponseQueue.StartFilter(6) };
                                        // Row 0 is the count header, so data rows start at index
                                        // 1.
                                        for (int j = 1; j < rowsOfData.Length; j++)
                                        {
                                            // Cancelling returns before Commit. Disposing the
                                            // uncommitted transaction rolls back every row of this
                                            // batch, the using blocks close the connection, and no
                                            // OnClaimsChanged is raised.
                                            if (worker.CancellationPending)
                                            {
                                                return;
                                            }
                                            
                                            string[] splittedRow = rowsOfData[j].Split(splittedRow_split, StringSplitOptions.RemoveEmptyEntries);
                                            // Rows that do not split into exactly ten fields are
                                            // skipped, but they still count toward the rows
                                            // subtracted after the batch.
                                            if (splittedRow.Length == 10)
                                            {
                                                idp.Value = splittedRow[0];
                                                xp.Value = splittedRow[1];
                                                yp.Value = splittedRow[2];
                                                serverProdp.Value = splittedRow[3];
                                                serverp.Value = splittedRow[4];
                                                itemidp.Value = splittedRow[5];
                                                testnamep.Value = splittedRow[6];
                                                testfiedlp.Value = splittedRow[7];
                                                testconditionp.Value = splittedRow[8];
                                                // The tenth field is normalised to one of two stored
                                                // values: text equal to the one compared value maps
                                                // to the first, and anything else maps to the
                                                // second.
                                                isChangep.Value = splittedRow[9] == ReponseQueue.StartFilter(170) ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146);
                                                cmd.ExecuteNonQuery();
                                            }

                                            // Percent is computed in float and truncated: row 50
                                            // of 201 rows gives 5000 / 201 = 24.87, reported as
                                            // 24. The last row stays just under 100, and 100 is
                                            // reported after the commit.
                                            worker.ReportProgress((int)((j * 100f) / rowsOfData.Length), counter);
                                        }

                                        transaction.Commit();
                                    }
                                }

                                // The header is not a data row, hence Length minus 1. A reported
                                // count of 250 with 101 rows leaves 150, so another pass runs,
                                // while a count of 100 with 101 rows leaves 0 and ends the loop.
                                counter -= (rowsOfData.Length - 1);
                                worker.ReportProgress(100, counter);
                            }
                            catch (Exception ex)
                            {
                                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(11164), ex);
                                // Ends the loop: fetching again would fail on the same rows.
                                counter = 0;
                            }

                            // Raised after every non-empty reply, including one whose parsing or
                            // inserting failed, so listeners refresh once per batch.
                            OnClaimsChanged(new EventArgs()); 
                        }
                    } while (counter != 0);

                    connection.Close();
                }
            }
            #endregion

        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(11260), ex); }
    }

    /// <summary>
    /// Sends every stored local claim except the current one to QueueHelper.SetupAttribute and
    /// applies the returned pairs of local and global ids. Stored rows are rewritten to the global
    /// id, freed local ids go back to the pool, and matching in-memory claim details take the new
    /// id.
    /// </summary>
    internal void SyncClaimIds()
    {
        // check which ids are new, check which ids are the same, delete other
        m_ChangedIds.Clear();
        try
        {
            string idList = ReponseQueue.StartFilter(0);
            string reply;

            #region generate idlist
            // generate idlist
            if (m_DatabaseReady) 
            {
                // Counts every row read, the skipped current id included, for the trace message
                // below.
                int i = 0;
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword)) 
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(11354);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            i++;
                            long idMode = sqlite_datareader.GetInt64(0);
                            int countryId = sqlite_datareader.GetInt32(1);
                            int areaId = sqlite_datareader.GetInt32(2);
                            int itemId = sqlite_datareader.GetInt32(3);
                            int testFieldId = sqlite_datareader.GetInt32(4);
                            int testValueId = sqlite_datareader.GetInt32(5);
                            int testCondition = sqlite_datareader.GetInt32(6);
                            DateTime dateAdded = sqlite_datareader.GetDateTime(7);
                            int isChange = sqlite_datareader.GetInt32(8);

                            // skip the id currently in use
                            if (idMode != GetCurrentId())
                            {
                                // Each record is nine fields joined by one separator and ended by
                                // the same terminator LoadServers splits on. The date goes out as
                                // the Base64 form of its UTF-8 text in a fixed format, not as raw
                                // text.
                                idList = idList
                                     + idMode.ToString() + ReponseQueue.StartFilter(6)
                                     + countryId.ToString() + ReponseQueue.StartFilter(6)
                                     + areaId.ToString() + ReponseQueue.StartFilter(6)
                                     + itemId.ToString() + ReponseQueue.StartFilter(6)
                                     + testFieldId.ToString() + ReponseQueue.StartFilter(6)
                                     + testValueId.ToString() + ReponseQueue.StartFilter(6)
                                     + testCondition.ToString() + ReponseQueue.StartFilter(6)
                                     + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(dateAdded.ToString(ReponseQueue.StartFilter(12352)))) + ReponseQueue.StartFilter(6)
                                     + isChange.ToString() + ReponseQueue.StartFilter(8840);
                            }
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }

                // debug
                if (i > 0)
                {
                    // Trace event 101 is written at Information level only when at least one row
                    // was read.
                    ClientCandidate.programTrace.TraceEvent(TraceEventType.Information, 101, DateTime.Now.ToString() + ReponseQueue.StartFilter(12394) + i.ToString() + ReponseQueue.StartFilter(12474));
                }
            }


            reply = ReponseQueue.StartFilter(0);
            
            // Nothing is sent when no row qualified or when PrototypeAttribute.stopLoops is set.
            // No write, event or list clearing follows in that case.
            if ((idList != ReponseQueue.StartFilter(0)) && !PrototypeAttribute.stopLoops)
            {
                // The reply is a list of items separated by ';', each a local and a global id
                // joined by '|'. An empty reply skips every update and the OnClaimsChanged event.
                reply = QueueHelper.SetupAttribute(idList);
                if (m_DatabaseReady && reply != ReponseQueue.StartFilter(0))
                {
                    using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                    {
                        // m_WriteLock is held for the whole reply, covering the SQL updates, the
                        // pool returns and the marker changes, so StoreClaim and UpdateClaim
                        // cannot slip their writes in between renumberings.
                        lock (m_WriteLock)
                        {
                        connection.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            foreach (string item in reply.Split(new char[]{ ';' }))
                            {
                                string[] contents = item.Split(new char[]{ '|' });
                                // Items without exactly two parts are ignored. Pairs where either
                                // id fails to parse, and so stays 0, or is not positive are
                                // skipped.
                                if (contents.Length == 2)
                                {
                                    PrinterAttribute idMatch = new PrinterAttribute();
                                    idMatch.localId = 0;
                                    long.TryParse(contents[0], out idMatch.localId);

                                    long globalId = 0;
                                    long.TryParse(contents[1], out globalId);

                                    if (idMatch.localId > 0 && globalId > 0)
                                    {
                                        string extraSql = ReponseQueue.StartFilter(0);
                                        // A claim whose id is not in m_ChangedIds gets an extra
                                        // SQL fragment in the update below; one that is in the
                                        // list gets none.
                                        if (!m_ChangedIds.Contains(idMatch.localId))
                                        {
                                            extraSql = ReponseQueue.StartFilter(12536);
                                        }

                                        try
                                        {
                                            // One command text renumbers the claim, with the
                                            // global id and the local id each spliced in three
                                            // times. Both are longs that passed TryParse, so only
                                            // digits and a sign reach the SQL.
                                            cmd.CommandText = ReponseQueue.StartFilter(12574) + globalId.ToString() + extraSql + ReponseQueue.StartFilter(12934) + idMatch.localId.ToString() + ReponseQueue.StartFilter(13116) + globalId.ToString() + ReponseQueue.StartFilter(13482) + idMatch.localId.ToString() + ReponseQueue.StartFilter(13666) + globalId.ToString() + ReponseQueue.StartFilter(14048) + idMatch.localId.ToString() + ReponseQueue.StartFilter(14242);
                                            cmd.ExecuteNonQuery();

                                            // When the reply keeps the local id, it stays in use.
                                            // Otherwise the old local id is now free and is
                                            // appended to the pool, and AddFreeId ignores it if
                                            // already present.
                                            if (idMatch.localId != globalId)
                                            {
                                                AddFreeId(idMatch.localId);
                                            }
                                        }
                                        catch (Exception ex) { 
                                             // A failed update is traced as Critical event 105
                                             // with both ids and logged, and processing moves on
                                             // to the next pair. The in-memory update below still
                                             // runs for the failed pair.
                                             ClientCandidate.programTrace.TraceEvent(TraceEventType.Critical, 105, DateTime.Now.ToString() + ReponseQueue.StartFilter(14404) + idMatch.localId.ToString() + ReponseQueue.StartFilter(14474) + globalId.ToString() + ReponseQueue.StartFilter(14524) + ex.ToString());
                                             PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(14550), ex); 
                                        }

                                        int offIndex = 0;
                                        // The claim detail list is shared with the map, so it is
                                        // searched and changed under the map's markers lock,
                                        // nested inside m_WriteLock.
                                        lock (PredicateCandidate.mapState.m_MarkersLock)
                                        {
                                            offIndex = PredicateCandidate.mapState.claimDetails.FindIndex(idMatch.HasLocalId);
                                            if (offIndex >= 0)
                                            {
                                                ClientHelper clientHelper = PredicateCandidate.mapState.claimDetails[offIndex];
                                                clientHelper.CreatedId = globalId;
                                                // The element is written back into the list. If
                                                // ClientHelper is a value type, the change made to
                                                // the local copy would otherwise be lost.
                                                PredicateCandidate.mapState.claimDetails[offIndex] = clientHelper;
                                            }
                                        }
                                    }
                                }
                            }

                            // clear idlist to free memory
                            m_ChangedIds.Clear();
                        }
                        
                        connection.Close();
                        }
                    }

                    // Raised once after all pairs, outside the write lock, whether or not any row
                    // actually changed.
                    OnClaimsChanged(new EventArgs());
                }
            }
            #endregion
        }
        catch (Exception ex) { 
             // Exceptions outside the per-pair handler are traced as Critical event 106 and
             // logged. A failure after the send leaves the pairs already processed applied.
             ClientCandidate.programTrace.TraceEvent(TraceEventType.Critical, 106, DateTime.Now.ToString() + ReponseQueue.StartFilter(14608) + ex.ToString()); 
             PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(14706), ex); 
        }
    }

    internal void RegisterReg()
    {
    }

    internal void CalculateReg()
    {
    }

    internal void RunReg()
    {
    }

    /// <summary>
    /// Returns 0 when an identical claim already exists, the existing id when a claim at the same
    /// spot is updated, a fresh pool id when a row is inserted, or -1 when the pool is empty. It
    /// also returns 0 when the database is closed or when the update touches no row. A new claim
    /// also gets a timer row and is matched to a nearby drop of the current session.
    /// </summary>
    internal long StoreClaim(Page claimDeed)
    {
        long createdId = 0; // return claimindex created
        string innerSQL;

        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    lock (m_WriteLock)
                    {
                        connection.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            // query - checking 'is idmode existing already'
                            innerSQL = ReponseQueue.StartFilter(0);
                            // Size and resource join the duplicate test only when both are greater
                            // than 0. Otherwise the first query matches on user, depth, location
                            // and position alone.
                            if (claimDeed.sizeIndex > 0 && claimDeed.resourceIndex > 0)
                            {
                                innerSQL = ReponseQueue.StartFilter(14764) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(14790) + claimDeed.resourceIndex.ToString();
                            }

                            cmd.CommandText = ReponseQueue.StartFilter(14888) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(15090) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(15178) + innerSQL + ReponseQueue.StartFilter(15242) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(15338) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(15424) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(8840);
                            object existing = cmd.ExecuteScalar();
                            // A full match means the claim is already stored, so createdId stays 0
                            // and nothing is written.
                            if (existing != null)
                            {
                                // node is existing node
                                createdId = 0;
                            }
                            else
                            {
                                // The second lookup splices the same user, depth, location and
                                // position values but uses a different fragment in place of the
                                // size and resource part. It can therefore find a row at the same
                                // spot that the full test did not match.
                                cmd.CommandText = ReponseQueue.StartFilter(14888) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(15090) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(15510) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(15338) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(15424) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(8840);
                                existing = cmd.ExecuteScalar();
                                if (existing != null)
                                {
                                    // node is existing node
                                    cmd.CommandText = ReponseQueue.StartFilter(15788) + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(15858) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(15880) + ((long)existing).ToString() + ReponseQueue.StartFilter(8840);
                                    // Only when the update changes a row is the id recorded in
                                    // m_ChangedIds for the next SyncClaimIds and returned. If no
                                    // row changes, the method returns 0.
                                    if (cmd.ExecuteNonQuery() > 0)
                                    {
                                        m_ChangedIds.Add((long)existing);
                                        createdId = (long)existing;
                                        OnClaimsChanged(new EventArgs());
                                    }
                                }
                                else
                                {
                                    // The id leaves the pool before the insert. If the insert
                                    // throws, the catch below makes the method return 0, and this
                                    // id is not put back.
                                    long id = TakeFreeId();
                                    if (id < 0)
                                    {
                                        return id; // no free id left
                                    }

                                    // The same clock call,
                                    // PredicateCandidate.poolCandidate.DisablePage, stamps the
                                    // claim row, the timer row and the drop cut-off, each through
                                    // its own call.
                                    DateTime dateAdded = PredicateCandidate.poolCandidate.DisablePage();
                                    cmd.CommandText = ReponseQueue.StartFilter(15944) + id.ToString() + ReponseQueue.StartFilter(16392) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(16398) + dateAdded.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(16406);
                                    cmd.ExecuteNonQuery();

                                    OnClaimsChanged(new EventArgs());

                                    createdId = id;

                                    // A second row records the claim's timer from the current
                                    // time, the new id and claimDeed.timerEnd, all formatted with
                                    // the shared date pattern. OnClaimTimesChanged follows it.
                                    cmd.CommandText = ReponseQueue.StartFilter(16416) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(16638) + id.ToString() + ReponseQueue.StartFilter(16398) + claimDeed.timerEnd.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(16406);
                                    cmd.ExecuteNonQuery();
                                    OnClaimTimesChanged(new EventArgs());

                                    // get closest
                                    Template thisrule, closestInTimer = null, closestOutsideTimer = null;

                                    thisrule = new Template();
                                    #region execute rule
                                    // Candidate drops are limited to the claim's kind, its
                                    // position, the current run session and drops newer than
                                    // Player_ClaimToDropMatchXHours before now. For example, 2
                                    // hours gives a cut-off 7200 seconds ago.
                                    cmd.CommandText = ReponseQueue.StartFilter(17214) + claimDeed.claimKind.ToString() + ReponseQueue.StartFilter(17362) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(17432) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(17508) + PredicateCandidate.runSessions.GetCurrentSession().sessionId.ToString() + ReponseQueue.StartFilter(17580) + PredicateCandidate.poolCandidate.DisablePage().AddSeconds(-PredicateCandidate.preferences.Player_ClaimToDropMatchXHours * 3600.0).ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(17624);
                                    double aDist = 0, closestDist = 0; bool found = false;
                                    using (SQLiteDataReader sqlite_datareader = cmd.ExecuteReader())
                                    {
                                        // Reading stops at the first drop whose radius covers the
                                        // claim. A drop just outside, within the radius plus 3, is
                                        // only kept as a fallback and does not stop the loop.
                                        while (sqlite_datareader.Read() && !found)
                                        {
                                            thisrule = new Template();
                                            thisrule.dropId = sqlite_datareader.GetInt32(0);
                                            thisrule.dropRadius = sqlite_datareader.GetDouble(1);
                                            thisrule.dropPosition.X = sqlite_datareader.GetInt32(2);
                                            thisrule.dropPosition.Y = sqlite_datareader.GetInt32(3);
                                            thisrule.claimId = sqlite_datareader.GetInt64(4);

                                            // distance from actual position
                                            aDist = Math.Sqrt(Math.Pow(claimDeed.claimPosition.X - thisrule.dropPosition.X, 2) + Math.Pow(claimDeed.claimPosition.Y - thisrule.dropPosition.Y, 2));

                                            // Euclidean distance: a claim at (10,10) and a drop at
                                            // (13,14) give sqrt(9 + 16) = 5. That is inside a
                                            // radius of 5 because the test uses <=, and with
                                            // radius 4 the drop falls into the fallback band,
                                            // which reaches 7.
                                            if (aDist <= thisrule.dropRadius && closestInTimer == null) //.. the first closest is closest(due to order by in query)
                                            {
                                                closestInTimer = thisrule;
                                                // closestDist follows the candidate assigned last.
                                                // It always belongs to the drop chosen below,
                                                // because a covering drop both stops the loop and
                                                // wins over a fallback.
                                                closestDist = aDist;
                                                found = true;
                                            }
                                            else if (aDist <= thisrule.dropRadius + 3 && closestOutsideTimer == null)
                                            {
                                                closestOutsideTimer = thisrule;
                                                closestDist = aDist;
                                            }
                                        }
                                    }
                                    #endregion

                                    if (closestInTimer != null || closestOutsideTimer != null)
                                    {
                                        if (closestInTimer != null)
                                        {
                                            thisrule = closestInTimer;
                                        }
                                        else if (closestOutsideTimer != null)
                                        {
                                            thisrule = closestOutsideTimer;
                                        }

                                        // With Drop_ShrinkToClaim the stored distance is the claim
                                        // distance capped at the radius: radius 10 and distance 4
                                        // give 4, and a fallback at distance 12 gives 10. Without
                                        // that preference the full radius is kept.
                                        double distUsed = Math.Min(closestDist, thisrule.dropRadius);
                                        if (!PredicateCandidate.preferences.Drop_ShrinkToClaim)
                                        {
                                            distUsed = thisrule.dropRadius;
                                        }
                                        // The distance is written with the invariant culture, so
                                        // its decimal separator is a point in any locale. The drop
                                        // is linked to the new claim id.
                                        cmd.CommandText = ReponseQueue.StartFilter(17668) + id.ToString() + ReponseQueue.StartFilter(17722) + distUsed.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(17750) + thisrule.dropId.ToString();

                                        cmd.ExecuteNonQuery();

                                        OnDropsChanged(new EventArgs());

                                        // The matched drop is also handed back on claimDeed. When
                                        // nothing matched, matchedDrop is left as it was.
                                        claimDeed.matchedDrop = thisrule;
                                    }
                                }
                            }
                        }
                        connection.Close();
                    }
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(17774), ex); }
        // After an exception createdId holds whatever was assigned before it. A failure in the
        // timer or drop step therefore still returns the new id whose row was inserted.
        return createdId;
    }

    /// <summary>
    /// Writes server and ruleMod onto one claim under m_WriteLock, using the same command pieces as
    /// StoreClaim's update branch, with server in the resource slot and ruleMod in the size slot.
    /// The affected row count is not checked, so the event fires and the id is recorded even when
    /// no row matched.
    /// </summary>
    internal void UpdateClaim(long claimId, int server, int ruleMod)
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    lock (m_WriteLock)
                    {
                        connection.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(15788) + server.ToString() + ReponseQueue.StartFilter(15858) + ruleMod.ToString() + ReponseQueue.StartFilter(17810) + claimId.ToString() + ReponseQueue.StartFilter(8840);
                            cmd.ExecuteNonQuery();

                            OnClaimsChanged(new EventArgs());

                            // update
                            m_ChangedIds.Add(claimId);
                        }
                        connection.Close();
                    }
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(17900), ex); }
    }
    
    /// <summary>
    /// True when the query yields a first value for the claim's location and kind, its X and Y each
    /// spliced in twice, and the run id. False when nothing matches, the database is closed or the
    /// query throws. A row whose first column is NULL still counts, since ExecuteScalar returns
    /// DBNull rather than null for it.
    /// </summary>
    internal bool CheckIfClaimInDropsOfCurrentRun(Page claimDeed, int currentRun_id)
    {
        bool result = false;
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(17944) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(18134) + claimDeed.claimKind.ToString() + ReponseQueue.StartFilter(18484) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(18588) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(18734) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(18836) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(18980) + currentRun_id.ToString() + ReponseQueue.StartFilter(8840);
                        if (cmd.ExecuteScalar() != null)
                        {
                            result = true;
                        }
                    }

                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(19102), ex); }
        return result;
    }

    /// <summary>
    /// The linear Contains check keeps the pool free of duplicates, and the method returns false
    /// when the id was already there.
    /// </summary>
    bool AddFreeId(long id)
    {
        bool added = false;
        lock (m_IdPoolLock)
        {
            if (m_FreeIds.Contains(id))
            {
                added = false;
            }
            else
            {
                m_FreeIds.Add(id);
                added = true;
            }
        }
        return added;
    }

    /// <summary>
    /// Hands out the front of the list, so seeded ids go out lowest first and returned ids only
    /// after all older entries. A result of -1 marks an empty pool, and RemoveAt(0) shifts the
    /// remaining entries down.
    /// </summary>
    long TakeFreeId()
    {
        long id = -1;
        lock (m_IdPoolLock)
        {
            if (m_FreeIds.Count > 0)
            {
                id = m_FreeIds[0];
                m_FreeIds.RemoveAt(0);
            }
        }
        return id;
    }

    /// <summary>
    /// Returns false when the id is not in the pool, which PrepareDatabase ignores.
    /// </summary>
    bool RemoveFreeId(long id)
    {
        bool removed = false;
        lock (m_IdPoolLock)
        {
            if (m_FreeIds.Contains(id))
            {
                m_FreeIds.Remove(id); removed = true;
            }
            else
                removed = false;
        }
        return removed;
    }

    /// <summary>
    /// Assumes the 5000-id seed: 4990 free ids give 10 used.
    /// </summary>
    internal int CountUsedIds()
    {
        return 5000 - m_FreeIds.Count;
    }
    
    /// <summary>
    /// Inserts one drop stamped with the current time and tied to its run session. Radius and cost
    /// are written with the invariant culture, so a value such as 2.5 keeps its point in any
    /// locale. StoreClaim later links a claim to it.
    /// </summary>
    internal void StoreDrop(Template drop)
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(19168) + drop.dropKind.ToString() + ReponseQueue.StartFilter(16392) + drop.dropRadius.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16392) + drop.dropSubRange.ToString() + ReponseQueue.StartFilter(16392) + drop.dropPosition.X.ToString() + ReponseQueue.StartFilter(16392) + drop.dropPosition.Y.ToString() + ReponseQueue.StartFilter(19684) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(19696) + drop.dropCost.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16398) + drop.runSessionId.ToString() + ReponseQueue.StartFilter(16406);
                        cmd.ExecuteNonQuery();
                        OnDropsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(19704), ex); }
    }
    
    /// <summary>
    /// Runs one fixed update for the given run id and raises OnDropsChanged. The id is an int, so
    /// only digits and a sign reach the SQL.
    /// </summary>
    internal void CustomizeReg(int runId)
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        // update time
                        cmd.CommandText = ReponseQueue.StartFilter(19748) + runId.ToString() + ReponseQueue.StartFilter(19938);
                        cmd.ExecuteNonQuery();

                        OnDropsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(19944), ex); }
    }
    
    /// <summary>
    /// Inserts one row built from the Params fields with the current time placed among them. The
    /// two fractional values use the invariant culture, and OnDropsChanged follows.
    /// </summary>
    internal void StoreParams(Params param)
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(19966) + param.predicate.ToString() + ReponseQueue.StartFilter(16392) + param.m_Bridge.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16392) + param.reader.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16398) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(19696) + param.mapper.ToString() + ReponseQueue.StartFilter(16392) + param.m_Importer.ToString() + ReponseQueue.StartFilter(16406);
                        cmd.ExecuteNonQuery();
                        OnDropsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(20446), ex); }
    }

    /// <summary>
    /// Inserts a run whose start time fills two slots and whose last value is 0. Single quotes in
    /// the name are doubled so that a name like a'b stays inside its SQL string literal, and a null
    /// name is stored as empty.
    /// </summary>
    internal void StoreRun(Mapping run)
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(20490) + run.startTime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(20818) + run.startTime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(20818) + (run.sessionName ?? "").Replace("'", "''") + ReponseQueue.StartFilter(19696) + 0.ToString() + ReponseQueue.StartFilter(20828);
                        cmd.ExecuteNonQuery();
                        OnRunsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(20836), ex); }
    }
    
    /// <summary>
    /// Fills one Mapping from a fixed query, and with several rows the last one read wins. With no
    /// rows, a closed database or a failure, the caller gets a Mapping with default fields, partly
    /// filled if a later column failed.
    /// </summary>
    internal Mapping LoadLastRun()
    {
        Mapping run = new Mapping();
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(20878);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            // Columns 1 and 2 are text parsed by DateTime.Parse with the current
                            // culture. Text it cannot parse throws, and the catch returns the
                            // Mapping as filled so far.
                            run.sessionId = sqlite_datareader.GetInt32(0); run.startTime = DateTime.Parse(sqlite_datareader.GetString(1)); run.endTime = DateTime.Parse(sqlite_datareader.GetString(2)); run.sessionName = sqlite_datareader.GetString(3); run.endState = sqlite_datareader.GetDouble(4); run.m_Facade = sqlite_datareader.GetInt32(5); run.m_Annotation = sqlite_datareader.GetInt32(6); run._Interceptor = sqlite_datareader.GetInt32(7);
                            // Each ratio is set only when its denominator is positive and
                            // otherwise keeps its default: columns 9 and 8 holding 3 and 4 give
                            // 0.75. Float division by zero would not throw but would give infinity
                            // or NaN.
                            if (sqlite_datareader.GetInt32(8) > 0) run.dic = (float)sqlite_datareader.GetInt32(9) / (float)sqlite_datareader.GetInt32(8);
                            if (run.m_Facade > 0) run.m_Task = (float)sqlite_datareader.GetInt32(10) / (float)sqlite_datareader.GetInt32(5);
                            if (run.m_Annotation > 0) run.server = (float)sqlite_datareader.GetInt32(11) / (float)sqlite_datareader.GetInt32(6);
                            if (run._Interceptor > 0) run.prototype = (float)sqlite_datareader.GetInt32(12) / (float)sqlite_datareader.GetInt32(7);
                            // Columns 13 to 16 are read as doubles, and the last three are
                            // narrowed to float.
                            run._Filter = sqlite_datareader.GetDouble(13);
                            run.config = (float)sqlite_datareader.GetDouble(14);
                            run._Listener = (float)sqlite_datareader.GetDouble(15);
                            run._Decorator = (float)sqlite_datareader.GetDouble(16);
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(25656), ex); }
        return run;
    }
    
    /// <summary>
    /// Same column mapping as LoadLastRun, for the run with the given id. An unknown id returns a
    /// default Mapping.
    /// </summary>
    internal Mapping LoadRun(int runId)
    {
        Mapping run = new Mapping();
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(25696) + runId.ToString();

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            run.sessionId = sqlite_datareader.GetInt32(0); run.startTime = DateTime.Parse(sqlite_datareader.GetString(1)); run.endTime = DateTime.Parse(sqlite_datareader.GetString(2)); run.sessionName = sqlite_datareader.GetString(3); run.endState = sqlite_datareader.GetDouble(4); run.m_Facade = sqlite_datareader.GetInt32(5); run.m_Annotation = sqlite_datareader.GetInt32(6); run._Interceptor = sqlite_datareader.GetInt32(7);
                            if (sqlite_datareader.GetInt32(8) > 0) run.dic = (float)sqlite_datareader.GetInt32(9) / (float)sqlite_datareader.GetInt32(8);
                            if (run.m_Facade > 0) run.m_Task = (float)sqlite_datareader.GetInt32(10) / (float)sqlite_datareader.GetInt32(5);
                            if (run.m_Annotation > 0) run.server = (float)sqlite_datareader.GetInt32(11) / (float)sqlite_datareader.GetInt32(6);
                            if (run._Interceptor > 0) run.prototype = (float)sqlite_datareader.GetInt32(12) / (float)sqlite_datareader.GetInt32(7);
                            run._Filter = sqlite_datareader.GetDouble(13);
                            run.config = (float)sqlite_datareader.GetDouble(14);
                            run._Listener = (float)sqlite_datareader.GetDouble(15);
                            run._Decorator = (float)sqlite_datareader.GetDouble(16);
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(30510), ex); }
        return run;
    }
    
    /// <summary>
    /// One Mapping per row, in query order. Unlike the single-run loaders, columns 14 to 16 are not
    /// read, so those fields keep their defaults. A failure part way returns the runs read so far.
    /// </summary>
    internal List<Mapping> LoadRuns()
    {
        List<Mapping> runs = new List<Mapping>();
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(30546);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            Mapping run = new Mapping();
                            run.sessionId = sqlite_datareader.GetInt32(0); run.startTime = DateTime.Parse(sqlite_datareader.GetString(1)); run.endTime = DateTime.Parse(sqlite_datareader.GetString(2)); run.sessionName = sqlite_datareader.GetString(3); run.endState = sqlite_datareader.GetDouble(4); run.m_Facade = sqlite_datareader.GetInt32(5); run.m_Annotation = sqlite_datareader.GetInt32(6); run._Interceptor = sqlite_datareader.GetInt32(7);
                            if (sqlite_datareader.GetInt32(8) > 0) run.dic = (float)sqlite_datareader.GetInt32(9) / (float)sqlite_datareader.GetInt32(8);
                            if (run.m_Facade > 0) run.m_Task = (float)sqlite_datareader.GetInt32(10) / (float)sqlite_datareader.GetInt32(5);
                            if (run.m_Annotation > 0) run.server = (float)sqlite_datareader.GetInt32(11) / (float)sqlite_datareader.GetInt32(6);
                            if (run._Interceptor > 0) run.prototype = (float)sqlite_datareader.GetInt32(12) / (float)sqlite_datareader.GetInt32(7);
                            run._Filter = sqlite_datareader.GetDouble(13);
                            runs.Add(run);
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(36350), ex); }
        return runs;
    }
    
    /// <summary>
    /// Writes the name with its quotes doubled, the end time and the end state for run.sessionId,
    /// then raises OnRunsChanged. endState is formatted with the invariant culture.
    /// </summary>
    internal void UpdateRun(Mapping run)
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        // update time
                        cmd.CommandText = ReponseQueue.StartFilter(36388) + (run.sessionName ?? "").Replace("'", "''") + ReponseQueue.StartFilter(36546) + run.endTime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(36576) + run.endState.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(17750) + run.sessionId.ToString();
                        cmd.ExecuteNonQuery();
                        OnRunsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(36616), ex); }
    }

    /// <summary>
    /// Runs two separate commands on one connection without a transaction: the first followed by
    /// OnDropsChanged, then the second followed by OnRunsChanged. If the second throws, the first
    /// stays applied and only the drops event has fired.
    /// </summary>
    internal void DeleteRun(Mapping run)
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(36634) + run.sessionId.ToString();
                        cmd.ExecuteNonQuery();
                        OnDropsChanged(new EventArgs());

                        cmd.CommandText = ReponseQueue.StartFilter(36712) + run.sessionId.ToString();
                        cmd.ExecuteNonQuery();
                        OnRunsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(36780), ex); }
    }

    /// <summary>
    /// When claim timers are shown, first runs a command keyed on the current time, then reads
    /// timers for the current region and hands them to mapState.SetClaimTimers. When they are
    /// hidden, an empty list clears the map's timers.
    /// </summary>
    internal void LoadClaimTimers()            
    {
        try
        {
            if (PredicateCandidate.preferences.Map_ShowClaimTimers)
            {
                // query claims
                if (m_DatabaseReady) 
                {
                    // With the preference on but the database closed, SetClaimTimers is not called
                    // and the map keeps its previous timers.
                    using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                    {
                        connection.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(36804) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(36886);
                            cmd.ExecuteNonQuery();
                            // The query takes the map's current region and the current time,
                            // formatted with the shared date pattern.
                            cmd.CommandText = ReponseQueue.StartFilter(36894) + PredicateCandidate.mapState.GetRegion().ToString() + ReponseQueue.StartFilter(37128) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(36886);

                            SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();

                            // list
                            List<CreatorHelper> claimItems = new List<CreatorHelper>();

                            // read
                            while (sqlite_datareader.Read())
                            {
                                DateTime dateAdded = sqlite_datareader.GetDateTime(0); // UTC time
                                // The stored value is treated as UTC by pairing it with a zero
                                // offset and is then turned into Unix seconds: a time one minute
                                // after the Unix epoch becomes 60.
                                DateTimeOffset dateAdded_dtOffset = new DateTimeOffset(dateAdded, new TimeSpan(0));
                                int countryId = sqlite_datareader.GetInt32(1);
                                int areaId = sqlite_datareader.GetInt32(2);
                                long dateAdded_unixEpoch = dateAdded_dtOffset.ToUnixTimeSeconds();

                                // add claim into the list
                                claimItems.Add(new CreatorHelper(countryId, areaId, dateAdded_unixEpoch));
                            }
                            sqlite_datareader.Close();

                            // The map receives the complete list in one call after all rows are
                            // read.
                            PredicateCandidate.mapState.SetClaimTimers(claimItems);
                            
                        }
                        connection.Close();
                    }
                }
            }
            else
            {
                // no claims claim list is empty
                PredicateCandidate.mapState.SetClaimTimers(new List<CreatorHelper>());
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(37168), ex); }
    }

    /// <summary>
    /// Runs one update keyed on the player's current X and Y. OnClaimTimesChanged is raised after
    /// the connection closes, whether or not any row changed.
    /// </summary>
    internal void UpdateClaimsAtPosition(bool withinRadar)
    {
        try
        {
            int x = PredicateCandidate.bridgeCandidate.GetPositionX();
            int y = PredicateCandidate.bridgeCandidate.GetPositionY();

            if (m_DatabaseReady)  
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        if (!withinRadar)
                        {
                            // Without radar the command carries only the position, with X twice
                            // and Y twice.
                            cmd.CommandText = ReponseQueue.StartFilter(37200) + x.ToString() + ReponseQueue.StartFilter(37836) + x.ToString() + ReponseQueue.StartFilter(37860) + y.ToString() + ReponseQueue.StartFilter(37888) + y.ToString() + ReponseQueue.StartFilter(37912);
                        }
                        else
                        {
                            // The extra value is 3 plus the largest of the enemy, ore and treasure
                            // radii, squared and truncated to int: radii 10, 12 and 8 give (3 +
                            // 12)^2 = 225.
                            cmd.CommandText = ReponseQueue.StartFilter(38172) + x.ToString() + ReponseQueue.StartFilter(37836) + x.ToString() + ReponseQueue.StartFilter(37860) + y.ToString() + ReponseQueue.StartFilter(37888) + y.ToString() + ReponseQueue.StartFilter(38798) + ((int)Math.Pow(3 + Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.GetEnemyRadius(), PredicateCandidate.bridgeCandidate.GetOreRadius()), PredicateCandidate.bridgeCandidate.GetTreasureRadius()), 2)).ToString() + ReponseQueue.StartFilter(38812) + x.ToString() + ReponseQueue.StartFilter(37836) + x.ToString() + ReponseQueue.StartFilter(37860) + y.ToString() + ReponseQueue.StartFilter(37888) + y.ToString() + ReponseQueue.StartFilter(37912);
                        }

                        cmd.ExecuteNonQuery();
                    }
                    connection.Close();

                    OnClaimTimesChanged(new EventArgs());
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(38968), ex); }
    }
    

    /// <summary>
    /// Writes a header line and one line per row from two queries to path, each line ending in a
    /// hash or a placeholder value. onlyExported drops the lines that carry the placeholder.
    /// </summary>
    internal void ExportTestfields(string path, bool useMapFilters, bool onlyExported)
    {
        // export testfields
        StringBuilder strOut = new StringBuilder();
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        if (useMapFilters)
                        {
                            // With useMapFilters the stored claim fragments are joined onto the
                            // user query. Before any LoadClaims they hold their constructor
                            // values.
                            cmd.CommandText = ReponseQueue.StartFilter(39014) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(39252) + m_HiddenResourceFilter + ReponseQueue.StartFilter(39252) + m_HiddenSizeFilter + ReponseQueue.StartFilter(39252) + m_ClaimDateFilter + ReponseQueue.StartFilter(39252) + m_ClaimDepthFilter + ReponseQueue.StartFilter(39252) + m_ClaimCoordFilter + ReponseQueue.StartFilter(39252) + m_RegionFilter;
                        }
                        else
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(39014) + PredicateCandidate.bridgeCandidate.GetUserId().ToString();
                        }

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();

                        // A fixed header line opens the output before any row.
                        strOut.AppendLine(ReponseQueue.StartFilter(39266));

                        #region regular searchable testfields
                        while (sqlite_datareader.Read())
                        {
                            int countryId = sqlite_datareader.GetInt32(0);
                            int areaId = sqlite_datareader.GetInt32(1);
                            int itemId = sqlite_datareader.GetInt32(2);
                            int testfieldId = sqlite_datareader.GetInt32(3);
                            int conditionId = sqlite_datareader.GetInt32(4);
                            string eText = sqlite_datareader.GetString(5);
                            int regionIndex = sqlite_datareader.GetInt32(6);
                            int xen = sqlite_datareader.GetInt32(7);
                            int xsynth = sqlite_datareader.GetInt32(8);
                            int editable = sqlite_datareader.GetInt32(9);

                            // serverNames and regionNames are indexed with stored ids. A row whose
                            // id lies beyond the loaded arrays throws, and the outer catch then
                            // abandons the export before any file is written.
                            string tempString = serverNames[countryId] + ReponseQueue.StartFilter(16392) + areaId.ToString() + ReponseQueue.StartFilter(16392) + itemId.ToString() + ReponseQueue.StartFilter(16392) + 
                                                       testfieldId.ToString() + ReponseQueue.StartFilter(16392) + conditionId.ToString() + ReponseQueue.StartFilter(16392) +
                                                       eText + ReponseQueue.StartFilter(16392) + regionNames[regionIndex];

                            string aRule = ReponseQueue.StartFilter(146);
                            // A hash of a fixed prefix plus the line is appended only for rows
                            // with xen 1, xsynth 0 and editable 0. Every other row gets the
                            // placeholder value.
                            if (xen == 1 && 
                                xsynth == 0 && 
                                editable == 0)
                            {
                                aRule = QueueHelper.HashText(ReponseQueue.StartFilter(39350) + tempString);
                            }
                            else
                            {
                                aRule = ReponseQueue.StartFilter(146);
                            }

                            // if export only acceptable rules are exported, then we filter them
                            if (!onlyExported || 
                                (onlyExported && aRule != ReponseQueue.StartFilter(146)))
                            {
                                // The condition above reduces to keeping the line unless
                                // onlyExported is set and the line carries the placeholder.
                                strOut.AppendLine(tempString + ReponseQueue.StartFilter(16392) + aRule);
                            }
                        }

                        sqlite_datareader.Close();
                        #endregion

                        #region extra tests
                        if (useMapFilters)
                        {
                            // The second query applies the same stored fragments but takes no user
                            // id.
                            cmd.CommandText = ReponseQueue.StartFilter(39370) + m_HiddenResourceFilter + ReponseQueue.StartFilter(39252) + m_HiddenSizeFilter + ReponseQueue.StartFilter(39252) + m_ClaimDateFilter + ReponseQueue.StartFilter(39252) + m_ClaimDepthFilter + ReponseQueue.StartFilter(39252) + m_ClaimCoordFilter + ReponseQueue.StartFilter(39252) + m_RegionFilter;
                        }
                        else
                        {
                            cmd.CommandText =  ReponseQueue.StartFilter(39542);
                        }

                        sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            int countryId = sqlite_datareader.GetInt32(0);
                            int areaId = sqlite_datareader.GetInt32(1);
                            int itemId = sqlite_datareader.GetInt32(2);
                            int testfieldId = sqlite_datareader.GetInt32(3);
                            int conditionId = sqlite_datareader.GetInt32(4);
                            string eText = sqlite_datareader.GetString(5);
                            int regionIndex = sqlite_datareader.GetInt32(6);
                            int editable = sqlite_datareader.GetInt32(7);

                            string tempString = serverNames[countryId] + ReponseQueue.StartFilter(16392) + areaId.ToString() + ReponseQueue.StartFilter(16392) + itemId.ToString() + ReponseQueue.StartFilter(16392) + testfieldId.ToString() + ReponseQueue.StartFilter(16392) + conditionId.ToString() + ReponseQueue.StartFilter(16392) + eText + ReponseQueue.StartFilter(16392) + regionNames[regionIndex];

                            string aRule = ReponseQueue.StartFilter(146);
                            // Here editable 1 earns the hash, the reverse of the editable test in
                            // the first query.
                            if (editable == 1)
                            {
                                aRule = QueueHelper.HashText(ReponseQueue.StartFilter(39350) + tempString);
                            }

                            // if export only acceptable rules are exported, then we filter them
                            if (!onlyExported || 
                                (onlyExported && aRule != ReponseQueue.StartFilter(146)))
                            {
                                strOut.AppendLine(tempString + ReponseQueue.StartFilter(16392) + aRule);
                            }
                        }
                        sqlite_datareader.Close();
                        #endregion
                    }
                    connection.Close();
                }
            }

            // write it to file
            using (StreamWriter sw = new StreamWriter(path))
            {
                // The file is written even when the database is closed, and the export is then
                // empty. StreamWriter with a path replaces any existing file.
                sw.Write(strOut);
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(39700), ex); }
    }

    /// <summary>
    /// Reads two fixed queries and wraps each row in fixed text fragments, with an opening part and
    /// a closing part. The whole text is Base64-encoded by QueueHelper.EncodeBase64 and written to
    /// path. ImportDescriptors decodes a file in this format and executes its text as one command.
    /// </summary>
    internal void ExportDescriptors(string path)
    {
        StringBuilder strOut = new StringBuilder();
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(39730);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();

                        strOut.Append(ReponseQueue.StartFilter(39846));
                        while (sqlite_datareader.Read())
                        {
                            int id = sqlite_datareader.GetInt32(0);
                            string sectionName = sqlite_datareader.GetString(1);
                            string stringArray = sqlite_datareader.GetString(2);
                            string validationString = sqlite_datareader.GetString(3);
                            double tinyString = sqlite_datareader.GetDouble(4);

                            strOut.Append(ReponseQueue.StartFilter(39888));

                            strOut.Append(
                                ReponseQueue.StartFilter(40044) + 
                                id.ToString() + ReponseQueue.StartFilter(16398) +
                                sectionName + ReponseQueue.StartFilter(20818) +
                                stringArray + ReponseQueue.StartFilter(20818) +
                                validationString + ReponseQueue.StartFilter(19696) +
                                tinyString.ToString() + ReponseQueue.StartFilter(40052));
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }
            }

            // write descriptors
            if (m_DatabaseReady) 
            {
                // The second query opens its own connection and appends to the same builder. Its
                // closing fragment is added only when this block runs.
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(40062);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();

                        while (sqlite_datareader.Read())
                        {
                            int itemid = sqlite_datareader.GetInt32(0);
                            int sid = sqlite_datareader.GetInt32(1);
                            double tinyString = sqlite_datareader.GetDouble(2);
                            int countryId_2 = sqlite_datareader.GetInt32(3);
                            int countryId_1 = sqlite_datareader.GetInt32(4);
                            int channel = sqlite_datareader.GetInt32(5);
                            int ss = sqlite_datareader.GetInt32(6);
                            string xname = sqlite_datareader.GetString(7);
                            double xstring = sqlite_datareader.GetDouble(8);
                            int xsynth = sqlite_datareader.GetInt32(9);

                            strOut.Append(ReponseQueue.StartFilter(40272));

                            strOut.Append(
                                ReponseQueue.StartFilter(40044) + 
                                itemid.ToString() + ReponseQueue.StartFilter(16392) + 
                                sid.ToString() + ReponseQueue.StartFilter(16392) + 
                                tinyString.ToString() + ReponseQueue.StartFilter(16392) + 
                                countryId_2.ToString() + ReponseQueue.StartFilter(16392) + 
                                countryId_1.ToString() + ReponseQueue.StartFilter(16392) + 
                                channel.ToString() + ReponseQueue.StartFilter(16392) + 
                                ss.ToString() + ReponseQueue.StartFilter(16398) + 
                                xname + ReponseQueue.StartFilter(19696) + 
                                xstring.ToString() + ReponseQueue.StartFilter(16392) + 
                                xsynth.ToString() + ReponseQueue.StartFilter(40052));
                        }
                        sqlite_datareader.Close();
                        strOut.Append(ReponseQueue.StartFilter(40522));
                    }
                    connection.Close();
                }
            }

            // write file
            using (StreamWriter sw = new StreamWriter(path))
            {
                // Written even when the database is closed, and the encoded text is then empty.
                sw.Write(QueueHelper.EncodeBase64(strOut.ToString()));
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(40566), ex); }
    }
    
    /// <summary>
    /// Reads a comma-separated file whose first line names the columns and builds a claim from each
    /// later line. Each claim is checked against a recomputed hash and value bounds, and accepted
    /// claims are inserted one row and one connection at a time, with whole-percent progress
    /// reported to the worker.
    /// </summary>
    internal void ImportClaims(BackgroundWorker worker, string path, bool onlyVerified)
    {
        // importtestfields
        try
        {            
            string text = ReponseQueue.StartFilter(0);
            // load data from text file
            using (StreamReader sr = new StreamReader(path))
            {
                text = sr.ReadToEnd();
            }

            // One character sequence is stripped from the whole text before it is split into
            // lines, with empty lines dropped. A file with no lines makes lines[0] throw, and the
            // import ends in the catch.
            string[] lines = text.Replace(ReponseQueue.StartFilter(40612), ReponseQueue.StartFilter(0)).Split(new string[] { ReponseQueue.StartFilter(40618) }, StringSplitOptions.RemoveEmptyEntries);
            
            // header
            string[] header = lines[0].Split(new char[] { ',' });
            
            // read rows
            int progress = 0;
            for (int i = 1; i < lines.Length; i++)
            {
                // report progress
                int p = (int)(((float)i / (float)lines.Length) * 100);
                if (progress != p)
                {
                    worker.ReportProgress(p);
                    progress = p;
                }

                Page claimDeed = new Page();
                bool verified = false;
                // The claim time defaults to now when the file has no timestamp column. A
                // timestamp that fails to parse sets it to DateTime.MinValue through TryParse.
                DateTime dtime = PredicateCandidate.poolCandidate.DisablePage();
                string cfg_timestamp = ReponseQueue.StartFilter(0);

                // Fields are matched to header names by position and split on plain commas with no
                // quoting. A line with more fields than the header makes header[j] throw and ends
                // the whole import.
                string[] testfields = lines[i].Split(new char[] { ',' });

                string sid = ReponseQueue.StartFilter(146);
 
                // read each testfield
                for (int j = 0; j < testfields.Length; j++)
                {
                    // get testfield
                    if (header[j] == ReponseQueue.StartFilter(40624))
                    {
                        // The resource is resolved to the closest server name through
                        // ProductHelper.ClosestMatch, not by exact match.
                        claimDeed.resourceName = testfields[j]; claimDeed.resourceIndex = ProductHelper.ClosestMatch(claimDeed.resourceName, serverNames);
                    }

                    // get x
                    if (header[j] == ReponseQueue.StartFilter(40644))
                    {
                        int x = 0;
                        int.TryParse(testfields[j], out x);
                        claimDeed.claimPosition.X = x;
                    }

                    // get y
                    if (header[j] == ReponseQueue.StartFilter(40650))
                    {
                        int y = 0;
                        int.TryParse(testfields[j], out y);
                        claimDeed.claimPosition.Y = y;
                    }

                    // get rulemod
                    if (header[j] == ReponseQueue.StartFilter(10316))
                    {
                        // A size or depth that fails to parse becomes 0, which still passes the
                        // range test below.
                        int.TryParse(testfields[j], out claimDeed.sizeIndex);
                    }

                    // get server
                    if (header[j] == ReponseQueue.StartFilter(10302))
                    {
                        int.TryParse(testfields[j], out claimDeed.claimDepth);
                    }

                    // get timestamp utc
                    if (header[j] == ReponseQueue.StartFilter(40656))
                    {
                        // The raw timestamp text is kept for the hash, so verification depends on
                        // the file's exact spelling of the time rather than on the parsed value.
                        cfg_timestamp = testfields[j];
                        DateTime.TryParse(cfg_timestamp, out dtime);
                    }

                    // get servercategory
                    if (header[j] == ReponseQueue.StartFilter(40668))
                    {
                        // The region is found by exact name, and the last match wins. With no
                        // match, locationIndex keeps its prior value.
                        for (int k = 0; k < regionNames.Length; k++)
                        {
                            if (testfields[j] == regionNames[k])
                            {
                                claimDeed.locationIndex = k;
                            }
                        }
                    }

                    // generated sid
                    if (header[j] == ReponseQueue.StartFilter(40684))
                    {
                        sid = testfields[j];
                    }
                }

                // verify test - verify generated sid with genereted from given data
                string generatedClaimSid = serverNames[claimDeed.resourceIndex] + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(16392) + cfg_timestamp + ReponseQueue.StartFilter(16392) + regionNames[claimDeed.locationIndex];

                // The hash is recomputed over resource name, X, Y, size, depth, the raw timestamp
                // text and region name. A line counts as verified only when its sid column equals
                // the hash exactly, and a line without that column keeps the placeholder sid.
                string calculatedLexSid = QueueHelper.HashText(ReponseQueue.StartFilter(39350) + generatedClaimSid);
                if (sid == calculatedLexSid) 
                {
                    verified = true; 
                }
                else 
                {
                    verified = false; 
                }
                
                // Accepted claims need X, Y and depth not negative, sizeIndex from 0 to 37,
                // resourceIndex within PredicateCandidate.findsDatabase.serverNames, a time not
                // after now, and a region above 0, so the default region 0 is never imported.
                if (claimDeed.claimPosition.X >= 0 && claimDeed.claimPosition.Y >= 0 && claimDeed.sizeIndex >= 0 && claimDeed.sizeIndex < 38 && claimDeed.resourceIndex >= 0 && claimDeed.resourceIndex < PredicateCandidate.findsDatabase.serverNames.Length && claimDeed.claimDepth >= 0 && dtime <= PredicateCandidate.poolCandidate.DisablePage() && claimDeed.locationIndex > 0)
                {
                    // is only config
                    if (!onlyVerified || 
                        (onlyVerified && verified != false))
                    {
                        // With onlyVerified, lines whose hash did not match are skipped. Without
                        // it they are inserted with the unverified value of the flag.
                        if (m_DatabaseReady) {
                            using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                            {
                                connection.Open();
                                using (SQLiteCommand cmd = new SQLiteCommand(connection))
                                {
                                    // The command carries the claim values and time with the
                                    // verified flag, then repeats depth, size, resource, location,
                                    // X and Y once each in its second part.
                                    cmd.CommandText = ReponseQueue.StartFilter(40696) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(16398) + dtime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(19696) + (verified ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)) + ReponseQueue.StartFilter(41002) + 
                                        claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(41464) 
                                        + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(41586) 
                                        + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(41722) 
                                        + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(41854) 
                                        + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(41976) 
                                        + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(20828);
                                    cmd.ExecuteNonQuery();
                                        
                                    // Raised once per inserted line, so a large import fires many
                                    // events.
                                    OnClaimsChanged(new EventArgs());
                                }
                                connection.Close();
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(42098), ex); }
    }

    /// <summary>
    /// Decodes the whole file with QueueHelper.DecodeBase64 and executes the result as one command,
    /// then raises OnRunsChanged and OnDropsChanged. The file is read even when the database is
    /// closed, but nothing is executed then.
    /// </summary>
    internal void ImportDescriptors(string path)
    {
        try
        {
            string insQuery = ReponseQueue.StartFilter(0);
            using (StreamReader sr = new StreamReader(path))
            {
                insQuery = QueueHelper.DecodeBase64(sr.ReadToEnd());
            }

            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = insQuery;
                        cmd.ExecuteNonQuery();
                        OnRunsChanged(new EventArgs());
                        OnDropsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(42128), ex); }
    }

    // set not bussy nodes to not running
    internal void ResetIdleNodes()
    {
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        // One fixed command with no spliced values, followed by OnClaimsChanged.
                        cmd.CommandText = ReponseQueue.StartFilter(42174);
                        cmd.ExecuteNonQuery();
                        OnClaimsChanged(new EventArgs());
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(42236), ex); }
    }
    
    /// <summary>
    /// Returns dictionaries indexed by code id, each mapping a level to its count, with key -1
    /// holding the largest count. Slots 0 to 29 come from one query and slots 30 and 31 from two
    /// more. Callers must check Count, since a failure before those two are added leaves only 30
    /// entries, all empty when the database is closed.
    /// </summary>
    internal List<Dictionary<int, int>> LoadAchievementCounts(int valueOffset)
    {
        List<Dictionary<int, int>> counts = new List<Dictionary<int, int>>();
        for (int i = 0; i < 30; i++)
        {
            counts.Add(new Dictionary<int, int>());
        }
           
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(42284) + valueOffset.ToString() + ReponseQueue.StartFilter(43060);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            // The code id comes from a named column, read as double and rounded,
                            // so 2.6 becomes 3. Codes of 30 or more are ignored here, because only
                            // 30 slots exist at this point.
                            int codeId = (int)Math.Round((double)sqlite_datareader[ReponseQueue.StartFilter(43578)]);

                            // from level
                            int colorValue = (int)sqlite_datareader.GetFloat(3);
                            int achived = sqlite_datareader.GetInt32(4);

                            if (counts.Count > codeId)
                            {
                                // The level is the float column cast to int, so 2.9 becomes 2. A
                                // level repeated within one code, or a level of -1, makes
                                // Dictionary.Add throw, and the catch ends the load.
                                counts[codeId].Add(colorValue, achived);
                                if (counts[codeId].ContainsKey(-1))  // key to indicate maximum value
                                {
                                    // Rows with level 1 and count 5, then level 2 and count 9,
                                    // leave the maximum at 9 under key -1.
                                    counts[codeId][-1] = Math.Max(counts[codeId][-1], achived);
                                }
                                else
                                {
                                    counts[codeId].Add(-1, achived);
                                }
                            }
                        }
                        sqlite_datareader.Close();

                        // codeid == 30
                        counts.Add(new Dictionary<int, int>());
                        // Slot 30 is added before its query runs, so the index exists even when
                        // the query returns no rows. Slot 31 follows the same pattern with a
                        // different closing fragment.
                        cmd.CommandText = ReponseQueue.StartFilter(43588) + valueOffset.ToString() + ReponseQueue.StartFilter(44078);
                        sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            int achievementRank = (int)sqlite_datareader.GetFloat(0);
                            int achived = sqlite_datareader.GetInt32(1);
                            counts[30].Add(achievementRank, achived);
                            if (counts[30].ContainsKey(-1))
                            {
                                counts[30][-1] = Math.Max(counts[30][-1], achived);
                            }
                            else
                            {
                                counts[30].Add(-1, achived);
                            }
                        }
                        sqlite_datareader.Close();

                        // codeid == 31
                        counts.Add(new Dictionary<int, int>());
                        cmd.CommandText = ReponseQueue.StartFilter(43588) + valueOffset.ToString() + ReponseQueue.StartFilter(44536);
                        sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            int achievementRank = (int)sqlite_datareader.GetFloat(0);
                            int achived = sqlite_datareader.GetInt32(1);
                            counts[31].Add(achievementRank, achived);

                            if (counts[31].ContainsKey(-1))
                            {
                                counts[31][-1] = Math.Max(counts[31][-1], achived);
                            }
                            else
                            {
                                counts[31].Add(-1, achived);
                            }
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(44984), ex); }
        return counts;
    }

    /// <summary>
    /// Shares m_IdPoolLock with the id pool rather than using a lock of its own.
    /// </summary>
    internal void AddObserver(Observer item)
    {
        lock (m_IdPoolLock)
        {
            m_Observers.Add(item);
        }
    }
    
    /// <summary>
    /// Rebuilds the claim filter fragments from preferences, then replaces the map's claim markers
    /// and details with the claims inside the visible region window. The fragment building runs
    /// outside the try, so an exception there reaches the caller.
    /// </summary>
    internal void LoadClaims()
    {
        m_HiddenResourceFilter = ReponseQueue.StartFilter(45022);
        foreach (int rule_test_item in PredicateCandidate.preferences.GetResourceFilter())
        {
            // Each selected resource id is followed by a separator. When the list is not empty,
            // the string is cut at its last occurrence of another fragment and then closed; an
            // empty list uses one fixed fragment instead.
            m_HiddenResourceFilter = m_HiddenResourceFilter + rule_test_item.ToString() + ReponseQueue.StartFilter(45060);
        }
        if (PredicateCandidate.preferences.GetResourceFilter().Count > 0)
        {
            m_HiddenResourceFilter = m_HiddenResourceFilter.Remove(m_HiddenResourceFilter.LastIndexOf(ReponseQueue.StartFilter(16392))) + ReponseQueue.StartFilter(45068);
        }
        else
        {
            m_HiddenResourceFilter = ReponseQueue.StartFilter(45076);
        }

        m_HiddenSizeFilter = ReponseQueue.StartFilter(45086);
        foreach (int rule_test_item in PredicateCandidate.preferences.GetSizeFilter())
        {
            m_HiddenSizeFilter = m_HiddenSizeFilter + rule_test_item.ToString() + ReponseQueue.StartFilter(45060);
        }
        if (PredicateCandidate.preferences.GetSizeFilter().Count > 0)
        {
            m_HiddenSizeFilter = m_HiddenSizeFilter.Remove(m_HiddenSizeFilter.LastIndexOf(ReponseQueue.StartFilter(16392))) + ReponseQueue.StartFilter(45068);
        }
        else
        {
            m_HiddenSizeFilter = ReponseQueue.StartFilter(45076);
        }

        // filter for claims
        m_ClaimDateFilter = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.preferences.Map_UseDateFilterForClaims)
        {
            // The date range uses its own format and both bounds from the map preferences. With
            // the preference off, the fragment keeps its default value.
            m_ClaimDateFilter = ReponseQueue.StartFilter(45120) + PredicateCandidate.preferences.Map_UseDateFilterFrom.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45176) + PredicateCandidate.preferences.Map_UseDateFilterTill.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45218);
        }

        m_ClaimDepthFilter = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.preferences.Map_UseDepthFilter)
        {
            m_ClaimDepthFilter = ReponseQueue.StartFilter(45226) + PredicateCandidate.preferences.Map_UseDepthFilterFrom.ToString() + ReponseQueue.StartFilter(45248) + PredicateCandidate.preferences.Map_UseDepthFilterTill.ToString() + ReponseQueue.StartFilter(8496);
        }

        m_ClaimCoordFilter = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.preferences.Map_UseCoordFilterForClaims)
        {
            // The four bounds X1, X2, Y1 and Y2 are each wrapped in their own fragment and chained
            // with the same joiner the queries use between filters.
            m_ClaimCoordFilter = ReponseQueue.StartFilter(45278) + PredicateCandidate.preferences.Map_UseCoordFilterX1.ToString() + ReponseQueue.StartFilter(39252);
            m_ClaimCoordFilter = m_ClaimCoordFilter + ReponseQueue.StartFilter(45298) + PredicateCandidate.preferences.Map_UseCoordFilterX2.ToString() + ReponseQueue.StartFilter(39252);
            m_ClaimCoordFilter = m_ClaimCoordFilter + ReponseQueue.StartFilter(45318) + PredicateCandidate.preferences.Map_UseCoordFilterY1.ToString() + ReponseQueue.StartFilter(39252);
            m_ClaimCoordFilter = m_ClaimCoordFilter + ReponseQueue.StartFilter(45338) + PredicateCandidate.preferences.Map_UseCoordFilterY2.ToString() + ReponseQueue.StartFilter(8496);
        }

        m_OwnClaimsFilter = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.preferences.Map_ShowOnlyMyClaims)
        {
            // Limiting to own claims splices in the user id, and the same preference also skips
            // the second query below.
            m_OwnClaimsFilter = ReponseQueue.StartFilter(45358) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(8496);
        }


        int originX = PredicateCandidate.mapState.regionOriginX;
        int originY = PredicateCandidate.mapState.regionOriginY;
        // The window spans regionSpan map units times worldPerMapUnit world units: origin 100 with
        // 4 units of 256 covers 100 to 1124.
        int spanX = PredicateCandidate.mapState.regionSpanX * PredicateCandidate.mapState.worldPerMapUnit;
        int spanY = PredicateCandidate.mapState.regionSpanY * PredicateCandidate.mapState.worldPerMapUnit;

        
        // load drops from server
        m_RegionFilter = ReponseQueue.StartFilter(45384) + PredicateCandidate.mapState.GetRegion().ToString() + ReponseQueue.StartFilter(8496);

        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(45408) + m_HiddenResourceFilter + ReponseQueue.StartFilter(39252) + m_HiddenSizeFilter + ReponseQueue.StartFilter(39252) + m_ClaimDateFilter + ReponseQueue.StartFilter(39252) + m_ClaimDepthFilter + ReponseQueue.StartFilter(39252) + m_ClaimCoordFilter + ReponseQueue.StartFilter(39252) + m_OwnClaimsFilter + ReponseQueue.StartFilter(45554) + originX.ToString() + ReponseQueue.StartFilter(45578) + (originX + spanX).ToString() + ReponseQueue.StartFilter(45602) + originY.ToString() + ReponseQueue.StartFilter(45626) + (originY + spanY).ToString() + ReponseQueue.StartFilter(39252) + m_RegionFilter;


                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        // Markers and details are cleared under the markers lock before any row is
                        // read. The map then sees empty lists followed by the claims that
                        // AddClaimMarker adds.
                        lock (PredicateCandidate.mapState.m_MarkersLock)
                        {
                            PredicateCandidate.mapState.claimMarkers.Clear();
                            PredicateCandidate.mapState.claimDetails.Clear();
                        }

                        while (sqlite_datareader.Read())
                        {
                            long createdid = sqlite_datareader.GetInt64(0);
                            int colourIndex = sqlite_datareader.GetInt32(1);
                            int x = sqlite_datareader.GetInt32(2);
                            int y = sqlite_datareader.GetInt32(3);
                            int itemid = sqlite_datareader.GetInt32(4);
                            int state = sqlite_datareader.GetInt32(5);
                            DateTime dtime = sqlite_datareader.GetDateTime(6);

                            // Rows from this query pass their stored id as the last argument,
                            // while the second query passes 0.
                            PredicateCandidate.mapState.AddClaimMarker(colourIndex, x, y, itemid, state, dtime, createdid);
                        }

                        sqlite_datareader.Close();

                        // Runs only when not limited to own claims, with the same filters and
                        // window but a different leading fragment.
                        if (!PredicateCandidate.preferences.Map_ShowOnlyMyClaims)
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(45650) + m_HiddenResourceFilter + ReponseQueue.StartFilter(39252) + m_HiddenSizeFilter + ReponseQueue.StartFilter(39252) + m_ClaimDateFilter + ReponseQueue.StartFilter(39252) + m_ClaimDepthFilter + ReponseQueue.StartFilter(39252) + m_ClaimCoordFilter + ReponseQueue.StartFilter(39252) + m_OwnClaimsFilter + ReponseQueue.StartFilter(45554) + originX.ToString() + ReponseQueue.StartFilter(45578) + (originX + spanX).ToString() + ReponseQueue.StartFilter(45602) + originY.ToString() + ReponseQueue.StartFilter(45626) + (originY + spanY).ToString() + ReponseQueue.StartFilter(39252) + m_RegionFilter;

                            sqlite_datareader = cmd.ExecuteReader();
                            while (sqlite_datareader.Read())
                            {
                                long id = sqlite_datareader.GetInt64(0);
                                int colourIndex = sqlite_datareader.GetInt32(1);
                                int x = sqlite_datareader.GetInt32(2);
                                int y = sqlite_datareader.GetInt32(3);
                                int itemid = sqlite_datareader.GetInt32(4);
                                int state = sqlite_datareader.GetInt32(5);
                                DateTime dtime = sqlite_datareader.GetDateTime(6);

                                PredicateCandidate.mapState.AddClaimMarker(colourIndex, x, y, itemid, state, dtime, 0);
                            }
                            sqlite_datareader.Close();
                        }
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(45796), ex); }
    }

    /// <summary>
    /// Builds the drop filter fragments from preferences, then replaces the map's drop markers and
    /// drop-to-claim links with the drops of the current region that pass them.
    /// </summary>
    internal void LoadDrops()
    {
        m_DropDateFilter = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.preferences.Map_UseDateFilterForDrops)
        {
            m_DropDateFilter = ReponseQueue.StartFilter(45840) + PredicateCandidate.preferences.Map_UseDateFilterFrom.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45892) + PredicateCandidate.preferences.Map_UseDateFilterTill.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45218);
        }

        m_DropCoordFilter = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.preferences.Map_UseCoordFilterForDrops)
        {
            m_DropCoordFilter = ReponseQueue.StartFilter(45954) + PredicateCandidate.preferences.Map_UseCoordFilterX1.ToString() + ReponseQueue.StartFilter(39252);
            m_DropCoordFilter = m_DropCoordFilter + ReponseQueue.StartFilter(45994) + PredicateCandidate.preferences.Map_UseCoordFilterX2.ToString() + ReponseQueue.StartFilter(39252);
            m_DropCoordFilter = m_DropCoordFilter + ReponseQueue.StartFilter(46034) + PredicateCandidate.preferences.Map_UseCoordFilterY1.ToString() + ReponseQueue.StartFilter(39252);
            m_DropCoordFilter = m_DropCoordFilter + ReponseQueue.StartFilter(46074) + PredicateCandidate.preferences.Map_UseCoordFilterY2.ToString() + ReponseQueue.StartFilter(8496);
        }

        m_DropAgeFilter = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.preferences.Drops_UseLastXHours)
        {
            // The age cut-off is now minus Drops_LastXHoursValue hours: a value of 6 gives a
            // cut-off 21600 seconds ago.
            m_DropAgeFilter = ReponseQueue.StartFilter(45840) + PredicateCandidate.poolCandidate.DisablePage().AddSeconds(-PredicateCandidate.preferences.Drops_LastXHoursValue * 3600.0).ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(45218);
        }

        // filtering testfield
        m_DropKindFilter = ReponseQueue.StartFilter(46114);
        // The kind fragment is an opening part, then one of two parts for each of the three kinds
        // depending on its show flag, then a closing part. The hidden parts for the second and
        // third kinds are the same text.
        if (PredicateCandidate.preferences.Drops_ShowOre)
        {
            m_DropKindFilter += ReponseQueue.StartFilter(46124);
        }
        else
        {
            m_DropKindFilter += ReponseQueue.StartFilter(45076);
        }
        if (PredicateCandidate.preferences.Drops_ShowEnm)
        {
            m_DropKindFilter += ReponseQueue.StartFilter(46174);
        }
        else
        {
            m_DropKindFilter += ReponseQueue.StartFilter(46230);
        }
        if (PredicateCandidate.preferences.Drops_ShowTre)
        {
            m_DropKindFilter += ReponseQueue.StartFilter(46246);
        }
        else
        {
            m_DropKindFilter += ReponseQueue.StartFilter(46230);
        }
        m_DropKindFilter += ReponseQueue.StartFilter(46302);

        // The run list always starts with the current session id, then adds each id from the
        // session filter preference and is closed.
        m_DropRunFilter = ReponseQueue.StartFilter(46312) + PredicateCandidate.runSessions.CurrentSessionId().ToString();
        foreach (int runId in PredicateCandidate.preferences.GetSessionFilter())
        {
            m_DropRunFilter = m_DropRunFilter + ReponseQueue.StartFilter(45060) + runId.ToString();
        }
        m_DropRunFilter += ReponseQueue.StartFilter(45068);
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(46360) + PredicateCandidate.mapState.GetRegion().ToString() + ReponseQueue.StartFilter(39252) + m_DropRunFilter + ReponseQueue.StartFilter(39252) + m_DropDateFilter + ReponseQueue.StartFilter(39252) + m_DropCoordFilter + ReponseQueue.StartFilter(39252) + m_DropAgeFilter + ReponseQueue.StartFilter(39252) + m_DropKindFilter;

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        // Existing drop markers and links are removed once the query has run and
                        // before the new rows are added.
                        PredicateCandidate.mapState.dropVertices.Clear();
                        PredicateCandidate.mapState.linkMarkers.Clear();
                        while (sqlite_datareader.Read())
                        {
                            Template thisrule = new Template();
                            thisrule.dropKind = sqlite_datareader.GetInt32(0);
                            thisrule.dropRadius = sqlite_datareader.GetDouble(1);
                            thisrule.dropPosition.X = sqlite_datareader.GetInt32(2);
                            thisrule.dropPosition.Y = sqlite_datareader.GetInt32(3);
                            thisrule.claimId = sqlite_datareader.GetInt64(4);

                            PredicateCandidate.mapState.AddDropMarker(thisrule);

                            // Columns 5 and 6 are read only for drops tied to a claim. A claim at
                            // X or Y of 0 or below gets no link line.
                            if (thisrule.claimId > 0)
                            {
                                int claimX = sqlite_datareader.GetInt32(5);
                                int claimY = sqlite_datareader.GetInt32(6);
                                if (claimX > 0 && claimY > 0)
                                {
                                    PredicateCandidate.mapState.AddDropToClaimLink(thisrule.dropPosition.X, thisrule.dropPosition.Y, claimX, claimY);
                                }
                            }
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(47698), ex); }
    }

    /// <summary>
    /// Returns a label string built from the two counts in the last row of one query for the
    /// current user. Both counts are 0 when the database is closed or the query fails.
    /// </summary>
    internal string CountClaimsAndTestfields()
    {
        int claims, testfields;
        claims = testfields = 0;
        try
        {
            if (m_DatabaseReady) 
            {
                using (SQLiteConnection connection = new SQLiteConnection(ReponseQueue.StartFilter(190) + m_DbFile + ReponseQueue.StartFilter(218) + m_DbPassword))
                {
                    connection.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(47740) + PredicateCandidate.bridgeCandidate.GetUserId().ToString() + ReponseQueue.StartFilter(48190);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            claims = sqlite_datareader.GetInt32(0);
                            testfields = sqlite_datareader.GetInt32(1);
                        }
                        sqlite_datareader.Close();
                    }
                    connection.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(48756), ex); }
        // The counts are wrapped in fixed label text, so the result is never null.
        return ReponseQueue.StartFilter(48796) + claims.ToString() + ReponseQueue.StartFilter(48814) + testfields.ToString();
    }

    /// <summary>
    /// Calls ConfigurationQueue.VerifyAdvisor first, then creates the locks, empty lists and
    /// one-entry lookup arrays, so index 0 lookups work before OpenDatabase loads the real tables.
    /// regionNames starts with different default text from the one LoadRegions writes into slot 0.
    /// </summary>
    public Authentication()
    {
        ConfigurationQueue.VerifyAdvisor();
        m_IdPoolLock = new object();
        m_WriteLock = new object();
        m_FreeIds = new List<long>();
        m_ChangedIds = new List<long>();
        m_DbPassword = ReponseQueue.StartFilter(0);
        m_DbFile = ReponseQueue.StartFilter(0);
        m_Observers = new List<Observer>();
        regionBounds = new Rectangle[1];
        regionZoneFlags = new int[1];
        regionNames = new string[] { ReponseQueue.StartFilter(48824) };
        serverNames = new string[] { ReponseQueue.StartFilter(8846) };
        serverShortNames = new string[] { ReponseQueue.StartFilter(8846) };
        serverTypes = new int[1];
        ruleModNames = new string[] { ReponseQueue.StartFilter(8846) };
        ruleModValues = new float[1];
        serverAreaIds = new int[1];
        serverIcons = new string[] { ReponseQueue.StartFilter(8864) };
        serverSecs = new float[1];
        servers = new Publisher[1];
        m_HiddenResourceFilter = ReponseQueue.StartFilter(0);
        m_HiddenSizeFilter = ReponseQueue.StartFilter(0);
        m_ClaimDateFilter = ReponseQueue.StartFilter(0);
        m_ClaimDepthFilter = ReponseQueue.StartFilter(0);
        m_ClaimCoordFilter = ReponseQueue.StartFilter(0);
        m_OwnClaimsFilter = ReponseQueue.StartFilter(0);
        m_RegionFilter = ReponseQueue.StartFilter(0);
        m_DropRunFilter = ReponseQueue.StartFilter(0);
        m_DropDateFilter = ReponseQueue.StartFilter(0);
        m_DropCoordFilter = ReponseQueue.StartFilter(0);
        m_DropAgeFilter = ReponseQueue.StartFilter(0);
        m_DropKindFilter = ReponseQueue.StartFilter(0);
    }
 }
}
