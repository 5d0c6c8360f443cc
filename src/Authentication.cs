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
    object stub;
    internal object m_Creator;

    EventHandler ViewCallback;
    EventHandler FilterCallback;
    EventHandler ModeCallback;
    EventHandler ReadCallback_;
    EventHandler PageCallback;
    
    sealed class PrinterAttribute
    {
        public long serialQuery;

        public PrinterAttribute()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
        
        internal bool AddFilter(ClientHelper clientHelper)
        {
            return clientHelper.printerHelper == serialQuery;
        }
    }

    public bool m_Process;

    List<long> listInles;
    long lastEnd;
    string m_Context;
    string hash;

    List<Observer> proxies;
    
    List<long> vers;

    internal Rectangle[] m_Class;
    internal int[] comparator;
    internal string[] m_Tests;
    internal string[] _Service;
    internal string[] collection;
    internal int[] manager;
    internal string[] _Callback;
    internal float[] m_Error;
    internal int[] adapter;
    internal string[] interpreter;
    internal float[] customer;
    internal Publisher[] tag;

    string Rule;
    string Writer;
    string Worker;
    string Broadcaster;
    string Initializer;
    string Singleton;
    string Struct;
    string Specification;
    string Property;
    string Container;
    string RegPage;
    string _PagePage;



    public void CalcReg(EventHandler add_)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = ViewCallback;
            result = (EventHandler) Delegate.Combine(previous, add_);
        } while (System.Threading.Interlocked.CompareExchange(ref ViewCallback, result, previous) != previous);
    }



    public void RestartReg(EventHandler featureCallback)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = ViewCallback;
            result = (EventHandler) Delegate.Remove(previous, featureCallback);
        } while (System.Threading.Interlocked.CompareExchange(ref ViewCallback, result, previous) != previous);
    }

    public void ViewReg(EventHandler q)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = FilterCallback;
            result = (EventHandler)Delegate.Combine(previous, q);
        } while (System.Threading.Interlocked.CompareExchange(ref FilterCallback, result, previous) != previous);
    }

    public void FindReg(EventHandler handlerMode)
    {
        EventHandler previous;
        EventHandler result;

        do
        {
            previous = FilterCallback;
            result = (EventHandler)Delegate.Remove(previous, handlerMode);
        } while (System.Threading.Interlocked.CompareExchange(ref FilterCallback, result, previous) != previous);
    }

    public void PatchReg(EventHandler featureCallback)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = ModeCallback;
            result = (EventHandler) Delegate.Combine(previous, featureCallback);
        } while (System.Threading.Interlocked.CompareExchange(ref ModeCallback, result, previous) != previous);
    }
    

    public void ManageReg(EventHandler jobCallback)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = ModeCallback;
            result = (EventHandler) Delegate.Remove(previous, jobCallback);
        } while (System.Threading.Interlocked.CompareExchange(ref ModeCallback, result, previous) != previous);
    }

    public void ReadReg(EventHandler runCallback)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = ReadCallback_;
            result = (EventHandler) Delegate.Combine(previous, runCallback);
        } while (System.Threading.Interlocked.CompareExchange(ref ReadCallback_, result, previous) != previous);
    }
    public void PrintReg(EventHandler workCallback)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = ReadCallback_;
            result = (EventHandler) Delegate.Remove(previous, workCallback);
        } while (System.Threading.Interlocked.CompareExchange(ref ReadCallback_, result, previous) != previous);
    }

    public void SelectPage(EventHandler taskCallback)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = PageCallback;
            result = (EventHandler) Delegate.Combine(previous, taskCallback);
        } while (System.Threading.Interlocked.CompareExchange(ref PageCallback, result, previous) != previous);
    }
    
    public void ResolvePage(EventHandler setCallback)
    {
        EventHandler previous;
        EventHandler result;

        do {
            previous = PageCallback;
            result = (EventHandler) Delegate.Remove(previous, setCallback);
        } while (System.Threading.Interlocked.CompareExchange(ref PageCallback, result, previous) != previous);
    }



    protected virtual void CloneFacade(EventArgs e)
    {
        EventHandler handler = ViewCallback;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected virtual void FlushFacade(EventArgs e)
    {
        EventHandler handler = FilterCallback;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected virtual void PostFacade(EventArgs e)
    {
        EventHandler handler = ModeCallback;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected virtual void SortFacade(EventArgs e)
    {
        EventHandler handler = ReadCallback_;
        if (handler != null)
        {
            handler(this, e);
        }
    }
    
    protected virtual void ValidateFacade(EventArgs e)
    {
        EventHandler handler = PageCallback;
        if (handler != null)
        {
            handler(this, e);
        }
    }
    #endregion



    internal long LogoutReg()
    {
        lock (stub)
        {
            return lastEnd;
        }
    }
    internal void CheckReg(long j)
    {
        lock (stub)
        {
            lastEnd = j;
        }
    }
    
    internal void CountReg()
    {
        WriteReg();
        CreateReg();
        ReflectReg();
        AddReg();
        m_Process = true;
        CloneFacade(new EventArgs());
    }

    internal void WriteReg()
    {
        try
        {
            int whether = PredicateCandidate.bridgeCandidate.CancelParser();
            System.Security.Cryptography.MD5 csp = System.Security.Cryptography.MD5.Create();
            byte[] checksumBytes = System.Text.Encoding.ASCII.GetBytes(ReponseQueue.StartFilter(62) + whether.ToString());
            byte[] hashBytes = csp.ComputeHash(checksumBytes);
            m_Context = Convert.ToBase64String(hashBytes);

            // token
            checksumBytes = System.Text.Encoding.ASCII.GetBytes(ReponseQueue.StartFilter(110) + whether.ToString());
            hashBytes = csp.ComputeHash(checksumBytes);
            hash = ReponseQueue.StartFilter(128) + Convert.ToBase64String(hashBytes).Replace(ReponseQueue.StartFilter(140), ReponseQueue.StartFilter(146)).Replace(ReponseQueue.StartFilter(152), ReponseQueue.StartFilter(158)).Replace(ReponseQueue.StartFilter(164), ReponseQueue.StartFilter(170)) + ReponseQueue.StartFilter(176);

            int isFilter = VisitReg();
            // open connection and execute queries
            using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context)) 
            {
                c_.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(c_))
                {
                    cmd.CommandText = "";
                    if (isFilter == 1)
                    {
                         cmd.CommandText += ReponseQueue.StartFilter(244);
                    }
                    cmd.CommandText += ReponseQueue.StartFilter(842);
                    cmd.ExecuteNonQuery();

                    SQLiteDataReader sqlite_datareader;
                    for (long i = 4999995000; i < 5000000000; i++)
                    {
                        // fill the pool with candidate ids
                        QueryReg(i);
                    }

                    // get server ids
                    cmd.CommandText = ReponseQueue.StartFilter(8040);
                    
                    sqlite_datareader = cmd.ExecuteReader();
                    while (sqlite_datareader.Read())
                    {
                        // get the id from row
                        long idMode = sqlite_datareader.GetInt64(0);
                        
                        // remove used id from the pool
                        MoveReg(idMode);
                    }
                    sqlite_datareader.Close();
                }
                c_.Close();
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(8396), ex); }
    }

    int VisitReg()
    {
        // get status for client. if there is no entry, returns 0, not found
        string status = ReponseQueue.StartFilter(0);
        if (m_Process)
        {
            using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
            {
                c_.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(c_))
                {
                    cmd.CommandText = ReponseQueue.StartFilter(8438);

                    SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                    while (sqlite_datareader.Read())
                    {
                        status += sqlite_datareader.GetValue(1).ToString() + ReponseQueue.StartFilter(8496);
                    }
                    sqlite_datareader.Close();
                }
                c_.Close();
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

    internal void CreateReg()
    {
        try
        {
            string configuration = QueueHelper.EnableAttribute();
            if (configuration.Length > 0)
            {
                string[] listOfServers_split = new string[] { ReponseQueue.StartFilter(8840) };
                string[] arrayOfServers = configuration.Split(listOfServers_split, StringSplitOptions.RemoveEmptyEntries);
                _Service = new string[arrayOfServers.Length];
                collection = new string[arrayOfServers.Length];

                manager = new int[arrayOfServers.Length];
                adapter = new int[arrayOfServers.Length];
                interpreter = new string[arrayOfServers.Length];
                customer = new float[arrayOfServers.Length];
                tag = new Publisher[arrayOfServers.Length];

                foreach (string serverLine in arrayOfServers)
                {
                    // server line is : 'server id' | tyi | areaid | city | secs | name
                    string[] splittedServer_split = new string[] { ReponseQueue.StartFilter(6) };
                    string[] splittedServer = serverLine.Split(splittedServer_split, StringSplitOptions.RemoveEmptyEntries);

                    if (splittedServer.Length >= 6)
                    {
                        int pub = 0;
                        int countryId = 0;
                        int areaId = 0;
                        string pscName = ReponseQueue.StartFilter(0);
                        float secs = 0;
                        string calibre = ReponseQueue.StartFilter(0);
                        int.TryParse(splittedServer[0], out pub);
                        int.TryParse(splittedServer[1], out countryId);
                        int.TryParse(splittedServer[2], out areaId);
                        pscName = splittedServer[3];
                        float.TryParse(splittedServer[4], out secs);
                        calibre = splittedServer[5];

                        tag[pub] = new Publisher();
                        tag[pub].entryIndex = pub;
                        _Service[pub] = calibre;
                        tag[pub].fullName = calibre;
                        if (calibre.Length > 20) {
                             collection[pub] = calibre.Remove(20);
                             tag[pub].shortName = calibre.Remove(20);
                        } else {
                             collection[pub] = calibre;
                             tag[pub].shortName = calibre;
                        }
                        
                        manager[pub] = countryId;
                        tag[pub].tabGroup = countryId;
                        interpreter[pub] = pscName;
                        tag[pub].iconName = pscName;
                        customer[pub] = secs;
                        tag[pub].sortKey = secs;
                        adapter[pub] = areaId;
                        tag[pub].subRange = areaId;
                    }
                }

                // add default items
                _Service[0] = ReponseQueue.StartFilter(8846);
                collection[0] = ReponseQueue.StartFilter(8846);
                interpreter[0] = ReponseQueue.StartFilter(8864);
                tag[0] = new Publisher();
                tag[0].entryIndex = 0;
                tag[0].fullName = ReponseQueue.StartFilter(8846);
                tag[0].shortName = ReponseQueue.StartFilter(8846);
                tag[0].tabGroup = 0;
                tag[0].iconName = ReponseQueue.StartFilter(8864);
                tag[0].sortKey = 0;
                tag[0].subRange = 0;
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(8874), ex); }
    }
    
    internal void ReflectReg()
    {
        try
        {
            string configuration = QueueHelper.QueryAttribute();
            if (configuration.Length > 0)
            {
                string[] listOfServers_split = new string[] { ReponseQueue.StartFilter(8840) };
                string[] arrayOfServers = configuration.Split(listOfServers_split, StringSplitOptions.RemoveEmptyEntries);
                _Callback = new string[arrayOfServers.Length];
                m_Error = new float[arrayOfServers.Length];

                foreach (string testLine in arrayOfServers)
                {
                    string[] splittedServer_split = new string[] { ReponseQueue.StartFilter(6) };
                    string[] splittedServer = testLine.Split(splittedServer_split, StringSplitOptions.RemoveEmptyEntries);

                    if (splittedServer.Length == 3)
                    {
                        int pub = 0;
                        string ztxt = ReponseQueue.StartFilter(0);
                        float stv = 0;

                        int.TryParse(splittedServer[0], out pub);
                        ztxt = splittedServer[1];
                        float.TryParse(splittedServer[2], out stv);

                        _Callback[pub] = ztxt;
                        m_Error[pub] = stv;
                    }
                }

                // add default items
                _Callback[0] = ReponseQueue.StartFilter(8846);
                m_Error[0] = 0;
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(8940), ex); }
    }
    
    internal void AddReg()
    {
        try
        {
            string configuration = QueueHelper.LoginAttribute();
            if (configuration.Length > 0)
            {
                string[] arrayOfServers_split = new string[] { ReponseQueue.StartFilter(8840) };
                string[] arrayOfServers = configuration.Split(arrayOfServers_split, StringSplitOptions.RemoveEmptyEntries);

                m_Tests = new string[arrayOfServers.Length];
                m_Class = new Rectangle[arrayOfServers.Length];
                comparator = new int[arrayOfServers.Length];

                foreach (string testLine in arrayOfServers)
                {
                    // server line is : 'server id' | column | offsetX | offsetY | width | height | itp
                    string[] splittedServer_split = new string[] { ReponseQueue.StartFilter(6) };
                    string[] splittedServer = testLine.Split(splittedServer_split, StringSplitOptions.RemoveEmptyEntries);

                    if (splittedServer.Length == 7)
                    {
                        int pub = 0;
                        string column = ReponseQueue.StartFilter(0);
                        int iChange = 0;
                        int iPrev = 0;
                        int width = 0;
                        int height = 0;
                        int itp = 0;
                        
                        int.TryParse(splittedServer[0], out pub);
                        column = splittedServer[1];
                        int.TryParse(splittedServer[2], out iChange);
                        int.TryParse(splittedServer[3], out iPrev);
                        int.TryParse(splittedServer[4], out width);
                        int.TryParse(splittedServer[5], out height);
                        int.TryParse(splittedServer[6], out itp);

                        m_Tests[pub] = column;
                        m_Class[pub].X = iChange;
                        m_Class[pub].Y = iPrev;
                        m_Class[pub].Width = width;
                        m_Class[pub].Height = height;
                        comparator[pub] = itp;
                    }
                }

                m_Tests[0] = ReponseQueue.StartFilter(8846);
                m_Class[0] = new Rectangle(0, 0, 512, 512);
                comparator[0] = 0;
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(9006), ex); }
    }
    
    internal void SetReg(BackgroundWorker s_)
    {
        try
        {
            int lin = 0;
            int countryId = 0;
            int areaId = 0;

            #region update testfields, add if new
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context)) 
                {
                    c_.Open();

                    // get testfield
                    int counter = 0;
                    do
                    {
                        counter = 0;
                        using (SQLiteCommand cmd = new SQLiteCommand(c_))
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(9076) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(9588) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(9992);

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
                        string BarAttribute = QueueHelper.RunAttribute(countryId, areaId);
                        if (BarAttribute.Length > 0)
                        {
                            string[] rowsOfData_split = new string[] { ReponseQueue.StartFilter(8840) };
                            string[] splittedVal_split = new string[] { ReponseQueue.StartFilter(0) };
                            string[] rowsOfData = BarAttribute.Split(rowsOfData_split, StringSplitOptions.RemoveEmptyEntries);

                            try
                            {
                                counter = int.Parse(rowsOfData[0].Split(splittedVal_split, StringSplitOptions.RemoveEmptyEntries)[1]);
                                s_.ReportProgress(0, counter);

                                // put all into table
                                using (var transaction = c_.BeginTransaction())
                                {
                                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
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
                                        for (int j = 1; j < rowsOfData.Length; j++)
                                        {
                                            if (s_.CancellationPending)
                                            {
                                                return;
                                            }
                                            
                                            string[] splittedRow = rowsOfData[j].Split(splittedRow_split, StringSplitOptions.RemoveEmptyEntries);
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
                                                isChangep.Value = splittedRow[9] == ReponseQueue.StartFilter(170) ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146);
                                                cmd.ExecuteNonQuery();

                                                lin++;
                                            }

                                            s_.ReportProgress((int)((j * 100f) / rowsOfData.Length), counter);
                                        }

                                        transaction.Commit();
                                    }
                                }

                                counter -= (rowsOfData.Length - 1);
                                s_.ReportProgress(100, counter);
                            }
                            catch (Exception ex)
                            {
                                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(11164), ex);
                                // Ends the loop: fetching again would fail on the same rows.
                                counter = 0;
                            }

                            FlushFacade(new EventArgs()); 
                        }
                    } while (counter != 0);

                    c_.Close();
                }
            }
            #endregion

        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(11260), ex); }
    }

    internal void InstantiateReg()
    {
        // check which ids are new, check which ids are the same, delete other
        vers.Clear();
        try
        {
            string cl = ReponseQueue.StartFilter(0);
            string Template;

            #region generate idlist
            // generate idlist
            if (m_Process) 
            {
                int i = 0;
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context)) 
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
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
                            if (idMode != LogoutReg())
                            {
                                cl = cl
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
                    c_.Close();
                }

                // debug
                if (i > 0)
                {
                    ClientCandidate.m_PrinterCandidate.TraceEvent(TraceEventType.Information, 101, DateTime.Now.ToString() + ReponseQueue.StartFilter(12394) + i.ToString() + ReponseQueue.StartFilter(12474));
                }
            }


            Template = ReponseQueue.StartFilter(0);
            
            if ((cl != ReponseQueue.StartFilter(0)) && !PrototypeAttribute.configAttribute)
            {
                Template = QueueHelper.SetupAttribute(cl);
                if (m_Process && Template != ReponseQueue.StartFilter(0))
                {
                    using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                    {
                        lock (m_Creator)
                        {
                        c_.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(c_))
                        {
                            foreach (string item in Template.Split(new char[]{ ';' }))
                            {
                                string[] contents = item.Split(new char[]{ '|' });
                                if (contents.Length == 2)
                                {
                                    PrinterAttribute @PrinterAttribute = new PrinterAttribute();
                                    @PrinterAttribute.serialQuery = 0;
                                    long.TryParse(contents[0], out @PrinterAttribute.serialQuery);

                                    long global = 0;
                                    long.TryParse(contents[1], out global);

                                    if (@PrinterAttribute.serialQuery > 0 && global > 0)
                                    {
                                        string map = ReponseQueue.StartFilter(0);
                                        if (!vers.Contains(@PrinterAttribute.serialQuery))
                                        {
                                            map = ReponseQueue.StartFilter(12536);
                                        }

                                        try
                                        {
                                            cmd.CommandText = ReponseQueue.StartFilter(12574) + global.ToString() + map + ReponseQueue.StartFilter(12934) + @PrinterAttribute.serialQuery.ToString() + ReponseQueue.StartFilter(13116) + global.ToString() + ReponseQueue.StartFilter(13482) + @PrinterAttribute.serialQuery.ToString() + ReponseQueue.StartFilter(13666) + global.ToString() + ReponseQueue.StartFilter(14048) + @PrinterAttribute.serialQuery.ToString() + ReponseQueue.StartFilter(14242);
                                            cmd.ExecuteNonQuery();

                                            if (@PrinterAttribute.serialQuery != global)
                                            {
                                                QueryReg(@PrinterAttribute.serialQuery);
                                            }
                                        }
                                        catch (Exception ex) { 
                                             ClientCandidate.m_PrinterCandidate.TraceEvent(TraceEventType.Critical, 105, DateTime.Now.ToString() + ReponseQueue.StartFilter(14404) + @PrinterAttribute.serialQuery.ToString() + ReponseQueue.StartFilter(14474) + global.ToString() + ReponseQueue.StartFilter(14524) + ex.ToString());
                                             PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(14550), ex); 
                                        }

                                        int offIndex = 0;
                                        lock (PredicateCandidate.refCandidate.m_ServerPage)
                                        {
                                            offIndex = PredicateCandidate.refCandidate.descriptorPage.FindIndex(@PrinterAttribute.AddFilter);
                                            if (offIndex >= 0)
                                            {
                                                ClientHelper clientHelper = PredicateCandidate.refCandidate.descriptorPage[offIndex];
                                                clientHelper.printerHelper = global;
                                                PredicateCandidate.refCandidate.descriptorPage[offIndex] = clientHelper;
                                            }
                                        }
                                    }
                                }
                            }

                            // clear idlist to free memory
                            vers.Clear();
                        }
                        
                        c_.Close();
                        }
                    }

                    FlushFacade(new EventArgs());
                }
            }
            #endregion
        }
        catch (Exception ex) { 
             ClientCandidate.m_PrinterCandidate.TraceEvent(TraceEventType.Critical, 106, DateTime.Now.ToString() + ReponseQueue.StartFilter(14608) + ex.ToString()); 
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

    internal long SetupReg(Page claimDeed)
    {
        long createdId = 0; // return claimindex created
        string innerSQL;

        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    lock (m_Creator)
                    {
                        c_.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(c_))
                        {
                            // query - checking 'is idmode existing already'
                            innerSQL = ReponseQueue.StartFilter(0);
                            if (claimDeed.sizeIndex > 0 && claimDeed.resourceIndex > 0)
                            {
                                innerSQL = ReponseQueue.StartFilter(14764) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(14790) + claimDeed.resourceIndex.ToString();
                            }

                            cmd.CommandText = ReponseQueue.StartFilter(14888) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(15090) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(15178) + innerSQL + ReponseQueue.StartFilter(15242) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(15338) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(15424) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(8840);
                            object existing = cmd.ExecuteScalar();
                            if (existing != null)
                            {
                                // node is existing node
                                createdId = 0;
                            }
                            else
                            {
                                cmd.CommandText = ReponseQueue.StartFilter(14888) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(15090) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(15510) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(15338) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(15424) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(8840);
                                existing = cmd.ExecuteScalar();
                                if (existing != null)
                                {
                                    // node is existing node
                                    cmd.CommandText = ReponseQueue.StartFilter(15788) + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(15858) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(15880) + ((long)existing).ToString() + ReponseQueue.StartFilter(8840);
                                    if (cmd.ExecuteNonQuery() > 0)
                                    {
                                        vers.Add((long)existing);
                                        createdId = (long)existing;
                                        FlushFacade(new EventArgs());
                                    }
                                }
                                else
                                {
                                    long id = LoginReg();
                                    if (id < 0)
                                    {
                                        return id; // no free id left
                                    }

                                    DateTime dateAdded = PredicateCandidate.poolCandidate.DisablePage();
                                    cmd.CommandText = ReponseQueue.StartFilter(15944) + id.ToString() + ReponseQueue.StartFilter(16392) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(16398) + dateAdded.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(16406);
                                    cmd.ExecuteNonQuery();

                                    FlushFacade(new EventArgs());

                                    createdId = id;

                                    cmd.CommandText = ReponseQueue.StartFilter(16416) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(16638) + id.ToString() + ReponseQueue.StartFilter(16398) + claimDeed.timerEnd.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(16406);
                                    cmd.ExecuteNonQuery();
                                    ValidateFacade(new EventArgs());

                                    // get closest
                                    Template thisrule, closestInTimer = null, closestOutsideTimer = null;

                                    thisrule = new Template();
                                    #region execute rule
                                    cmd.CommandText = ReponseQueue.StartFilter(17214) + claimDeed.claimKind.ToString() + ReponseQueue.StartFilter(17362) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(17432) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(17508) + PredicateCandidate.schemaCandidate.GetCurrentSession().sessionId.ToString() + ReponseQueue.StartFilter(17580) + PredicateCandidate.poolCandidate.DisablePage().AddSeconds(-PredicateCandidate.importerCandidate.Player_ClaimToDropMatchXHours * 3600.0).ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(17624);
                                    double aDist = 0, closestDist = 0; bool found = false;
                                    using (SQLiteDataReader sqlite_datareader = cmd.ExecuteReader())
                                    {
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

                                            if (aDist <= thisrule.dropRadius && closestInTimer == null) //.. the first closest is closest(due to order by in query)
                                            {
                                                closestInTimer = thisrule;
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

                                        double distUsed = Math.Min(closestDist, thisrule.dropRadius);
                                        if (!PredicateCandidate.importerCandidate.Drop_ShrinkToClaim)
                                        {
                                            distUsed = thisrule.dropRadius;
                                        }
                                        cmd.CommandText = ReponseQueue.StartFilter(17668) + id.ToString() + ReponseQueue.StartFilter(17722) + distUsed.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(17750) + thisrule.dropId.ToString();

                                        cmd.ExecuteNonQuery();

                                        PostFacade(new EventArgs());

                                        claimDeed.matchedDrop = thisrule;
                                    }
                                }
                            }
                        }
                        c_.Close();
                    }
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(17774), ex); }
        return createdId;
    }

    internal void EnableReg(long idMin, int rulemax, int min_rule)
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    lock (m_Creator)
                    {
                        c_.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(c_))
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(15788) + rulemax.ToString() + ReponseQueue.StartFilter(15858) + min_rule.ToString() + ReponseQueue.StartFilter(17810) + idMin.ToString() + ReponseQueue.StartFilter(8840);
                            cmd.ExecuteNonQuery();

                            FlushFacade(new EventArgs());

                            // update
                            vers.Add(idMin);
                        }
                        c_.Close();
                    }
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(17900), ex); }
    }
    
    internal bool CheckIfClaimInDropsOfCurrentRun(Page claimDeed, int currentRun_id)
    {
        bool result = false;
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(17944) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(18134) + claimDeed.claimKind.ToString() + ReponseQueue.StartFilter(18484) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(18588) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(18734) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(18836) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(18980) + currentRun_id.ToString() + ReponseQueue.StartFilter(8840);
                        if (cmd.ExecuteScalar() != null)
                        {
                            result = true;
                        }
                    }

                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(19102), ex); }
        return result;
    }

    bool QueryReg(long compress)
    {
        bool added = false;
        lock (stub)
        {
            if (listInles.Contains(compress))
            {
                added = false;
            }
            else
            {
                listInles.Add(compress);
                added = true;
            }
        }
        return added;
    }

    long LoginReg()
    {
        long id = -1;
        lock (stub)
        {
            if (listInles.Count > 0)
            {
                id = listInles[0];
                listInles.RemoveAt(0);
            }
        }
        return id;
    }

    bool MoveReg(long compress)
    {
        bool removed = false;
        lock (stub)
        {
            if (listInles.Contains(compress))
            {
                listInles.Remove(compress); removed = true;
            }
            else
                removed = false;
        }
        return removed;
    }

    internal int StopReg()
    {
        return 5000 - listInles.Count;
    }
    
    internal void ForgotReg(Template rul)
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(19168) + rul.dropKind.ToString() + ReponseQueue.StartFilter(16392) + rul.dropRadius.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16392) + rul.dropSubRange.ToString() + ReponseQueue.StartFilter(16392) + rul.dropPosition.X.ToString() + ReponseQueue.StartFilter(16392) + rul.dropPosition.Y.ToString() + ReponseQueue.StartFilter(19684) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(19696) + rul.dropCost.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16398) + rul.runSessionId.ToString() + ReponseQueue.StartFilter(16406);
                        cmd.ExecuteNonQuery();
                        PostFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(19704), ex); }
    }
    
    internal void CustomizeReg(int idCntr)
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        // update time
                        cmd.CommandText = ReponseQueue.StartFilter(19748) + idCntr.ToString() + ReponseQueue.StartFilter(19938);
                        cmd.ExecuteNonQuery();

                        PostFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(19944), ex); }
    }
    
    internal void GetReg(Params param)
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(19966) + param.predicate.ToString() + ReponseQueue.StartFilter(16392) + param.m_Bridge.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16392) + param.reader.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(16398) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(19696) + param.mapper.ToString() + ReponseQueue.StartFilter(16392) + param.m_Importer.ToString() + ReponseQueue.StartFilter(16406);
                        cmd.ExecuteNonQuery();
                        PostFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(20446), ex); }
    }

    internal void InterruptReg(Mapping message)
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(20490) + message.startTime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(20818) + message.startTime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(20818) + (message.sessionName ?? "").Replace("'", "''") + ReponseQueue.StartFilter(19696) + 0.ToString() + ReponseQueue.StartFilter(20828);
                        cmd.ExecuteNonQuery();
                        SortFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(20836), ex); }
    }
    
    internal Mapping ResetReg()
    {
        Mapping prev = new Mapping();
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(20878);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            prev.sessionId = sqlite_datareader.GetInt32(0); prev.startTime = DateTime.Parse(sqlite_datareader.GetString(1)); prev.endTime = DateTime.Parse(sqlite_datareader.GetString(2)); prev.sessionName = sqlite_datareader.GetString(3); prev.endState = sqlite_datareader.GetDouble(4); prev.m_Facade = sqlite_datareader.GetInt32(5); prev.m_Annotation = sqlite_datareader.GetInt32(6); prev._Interceptor = sqlite_datareader.GetInt32(7);
                            if (sqlite_datareader.GetInt32(8) > 0) prev.dic = (float)sqlite_datareader.GetInt32(9) / (float)sqlite_datareader.GetInt32(8);
                            if (prev.m_Facade > 0) prev.m_Task = (float)sqlite_datareader.GetInt32(10) / (float)sqlite_datareader.GetInt32(5);
                            if (prev.m_Annotation > 0) prev.server = (float)sqlite_datareader.GetInt32(11) / (float)sqlite_datareader.GetInt32(6);
                            if (prev._Interceptor > 0) prev.prototype = (float)sqlite_datareader.GetInt32(12) / (float)sqlite_datareader.GetInt32(7);
                            prev._Filter = sqlite_datareader.GetDouble(13);
                            prev.config = (float)sqlite_datareader.GetDouble(14);
                            prev._Listener = (float)sqlite_datareader.GetDouble(15);
                            prev._Decorator = (float)sqlite_datareader.GetDouble(16);
                        }
                        sqlite_datareader.Close();
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(25656), ex); }
        return prev;
    }
    
    internal Mapping DeleteReg(int sprev)
    {
        Mapping prev = new Mapping();
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(25696) + sprev.ToString();

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            prev.sessionId = sqlite_datareader.GetInt32(0); prev.startTime = DateTime.Parse(sqlite_datareader.GetString(1)); prev.endTime = DateTime.Parse(sqlite_datareader.GetString(2)); prev.sessionName = sqlite_datareader.GetString(3); prev.endState = sqlite_datareader.GetDouble(4); prev.m_Facade = sqlite_datareader.GetInt32(5); prev.m_Annotation = sqlite_datareader.GetInt32(6); prev._Interceptor = sqlite_datareader.GetInt32(7);
                            if (sqlite_datareader.GetInt32(8) > 0) prev.dic = (float)sqlite_datareader.GetInt32(9) / (float)sqlite_datareader.GetInt32(8);
                            if (prev.m_Facade > 0) prev.m_Task = (float)sqlite_datareader.GetInt32(10) / (float)sqlite_datareader.GetInt32(5);
                            if (prev.m_Annotation > 0) prev.server = (float)sqlite_datareader.GetInt32(11) / (float)sqlite_datareader.GetInt32(6);
                            if (prev._Interceptor > 0) prev.prototype = (float)sqlite_datareader.GetInt32(12) / (float)sqlite_datareader.GetInt32(7);
                            prev._Filter = sqlite_datareader.GetDouble(13);
                            prev.config = (float)sqlite_datareader.GetDouble(14);
                            prev._Listener = (float)sqlite_datareader.GetDouble(15);
                            prev._Decorator = (float)sqlite_datareader.GetDouble(16);
                        }
                        sqlite_datareader.Close();
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(30510), ex); }
        return prev;
    }
    
    internal List<Mapping> CloneReg()
    {
        List<Mapping> prev = new List<Mapping>();
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(30546);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            Mapping prev1 = new Mapping();
                            prev1.sessionId = sqlite_datareader.GetInt32(0); prev1.startTime = DateTime.Parse(sqlite_datareader.GetString(1)); prev1.endTime = DateTime.Parse(sqlite_datareader.GetString(2)); prev1.sessionName = sqlite_datareader.GetString(3); prev1.endState = sqlite_datareader.GetDouble(4); prev1.m_Facade = sqlite_datareader.GetInt32(5); prev1.m_Annotation = sqlite_datareader.GetInt32(6); prev1._Interceptor = sqlite_datareader.GetInt32(7);
                            if (sqlite_datareader.GetInt32(8) > 0) prev1.dic = (float)sqlite_datareader.GetInt32(9) / (float)sqlite_datareader.GetInt32(8);
                            if (prev1.m_Facade > 0) prev1.m_Task = (float)sqlite_datareader.GetInt32(10) / (float)sqlite_datareader.GetInt32(5);
                            if (prev1.m_Annotation > 0) prev1.server = (float)sqlite_datareader.GetInt32(11) / (float)sqlite_datareader.GetInt32(6);
                            if (prev1._Interceptor > 0) prev1.prototype = (float)sqlite_datareader.GetInt32(12) / (float)sqlite_datareader.GetInt32(7);
                            prev1._Filter = sqlite_datareader.GetDouble(13);
                            prev.Add(prev1);
                        }
                        sqlite_datareader.Close();
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(36350), ex); }
        return prev;
    }
    
    internal void FlushReg(Mapping nn)
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        // update time
                        cmd.CommandText = ReponseQueue.StartFilter(36388) + (nn.sessionName ?? "").Replace("'", "''") + ReponseQueue.StartFilter(36546) + nn.endTime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(36576) + nn.endState.ToString(CultureInfo.InvariantCulture) + ReponseQueue.StartFilter(17750) + nn.sessionId.ToString();
                        cmd.ExecuteNonQuery();
                        SortFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(36616), ex); }
    }

    internal void PostReg(Mapping item)
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(36634) + item.sessionId.ToString();
                        cmd.ExecuteNonQuery();
                        PostFacade(new EventArgs());

                        cmd.CommandText = ReponseQueue.StartFilter(36712) + item.sessionId.ToString();
                        cmd.ExecuteNonQuery();
                        SortFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(36780), ex); }
    }

    internal void SortReg()            
    {
        try
        {
            if (PredicateCandidate.importerCandidate.Map_ShowClaimTimers)
            {
                // query claims
                if (m_Process) 
                {
                    using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                    {
                        c_.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(c_))
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(36804) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(36886);
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = ReponseQueue.StartFilter(36894) + PredicateCandidate.refCandidate.ManagePage().ToString() + ReponseQueue.StartFilter(37128) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(36886);

                            SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();

                            // list
                            List<CreatorHelper> claimItems = new List<CreatorHelper>();

                            // read
                            while (sqlite_datareader.Read())
                            {
                                DateTime dateAdded = sqlite_datareader.GetDateTime(0); // UTC time
                                DateTimeOffset dateAdded_dtOffset = new DateTimeOffset(dateAdded, new TimeSpan(0));
                                int countryId = sqlite_datareader.GetInt32(1);
                                int areaId = sqlite_datareader.GetInt32(2);
                                long dateAdded_unixEpoch = dateAdded_dtOffset.ToUnixTimeSeconds();

                                // add claim into the list
                                claimItems.Add(new CreatorHelper(countryId, areaId, dateAdded_unixEpoch));
                            }
                            sqlite_datareader.Close();

                            PredicateCandidate.refCandidate.AwakeRecord(claimItems);
                            
                        }
                        c_.Close();
                    }
                }
            }
            else
            {
                // no claims claim list is empty
                PredicateCandidate.refCandidate.AwakeRecord(new List<CreatorHelper>());
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(37168), ex); }
    }

    internal void ValidateReg(bool match)
    {
        try
        {
            int tmpXAndY = PredicateCandidate.bridgeCandidate.VisitParser();
            int tmpScaling = PredicateCandidate.bridgeCandidate.AddParser();

            if (m_Process)  
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        if (!match)
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(37200) + tmpXAndY.ToString() + ReponseQueue.StartFilter(37836) + tmpXAndY.ToString() + ReponseQueue.StartFilter(37860) + tmpScaling.ToString() + ReponseQueue.StartFilter(37888) + tmpScaling.ToString() + ReponseQueue.StartFilter(37912);
                        }
                        else
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(38172) + tmpXAndY.ToString() + ReponseQueue.StartFilter(37836) + tmpXAndY.ToString() + ReponseQueue.StartFilter(37860) + tmpScaling.ToString() + ReponseQueue.StartFilter(37888) + tmpScaling.ToString() + ReponseQueue.StartFilter(38798) + ((int)Math.Pow(3 + Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.CloneParser(), PredicateCandidate.bridgeCandidate.InterruptParser()), PredicateCandidate.bridgeCandidate.SortParser()), 2)).ToString() + ReponseQueue.StartFilter(38812) + tmpXAndY.ToString() + ReponseQueue.StartFilter(37836) + tmpXAndY.ToString() + ReponseQueue.StartFilter(37860) + tmpScaling.ToString() + ReponseQueue.StartFilter(37888) + tmpScaling.ToString() + ReponseQueue.StartFilter(37912);
                        }

                        cmd.ExecuteNonQuery();
                    }
                    c_.Close();

                    ValidateFacade(new EventArgs());
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(38968), ex); }
    }
    

    internal void TestReg(string min, bool haveMonoSearch, bool onlyExported)
    {
        // export testfields
        StringBuilder strOut = new StringBuilder();
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        if (haveMonoSearch)
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(39014) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(39252) + Rule + ReponseQueue.StartFilter(39252) + Writer + ReponseQueue.StartFilter(39252) + Worker + ReponseQueue.StartFilter(39252) + Broadcaster + ReponseQueue.StartFilter(39252) + Initializer + ReponseQueue.StartFilter(39252) + Struct;
                        }
                        else
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(39014) + PredicateCandidate.bridgeCandidate.CancelParser().ToString();
                        }

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();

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
                            int ss = sqlite_datareader.GetInt32(6);
                            int xen = sqlite_datareader.GetInt32(7);
                            int xsynth = sqlite_datareader.GetInt32(8);
                            int editable = sqlite_datareader.GetInt32(9);

                            string tempString = _Service[countryId] + ReponseQueue.StartFilter(16392) + areaId.ToString() + ReponseQueue.StartFilter(16392) + itemId.ToString() + ReponseQueue.StartFilter(16392) + 
                                                       testfieldId.ToString() + ReponseQueue.StartFilter(16392) + conditionId.ToString() + ReponseQueue.StartFilter(16392) +
                                                       eText + ReponseQueue.StartFilter(16392) + m_Tests[ss];

                            string aRule = ReponseQueue.StartFilter(146);
                            if (xen == 1 && 
                                xsynth == 0 && 
                                editable == 0)
                            {
                                aRule = QueueHelper.CreateAttribute(ReponseQueue.StartFilter(39350) + tempString);
                            }
                            else
                            {
                                aRule = ReponseQueue.StartFilter(146);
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

                        #region extra tests
                        if (haveMonoSearch)
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(39370) + Rule + ReponseQueue.StartFilter(39252) + Writer + ReponseQueue.StartFilter(39252) + Worker + ReponseQueue.StartFilter(39252) + Broadcaster + ReponseQueue.StartFilter(39252) + Initializer + ReponseQueue.StartFilter(39252) + Struct;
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
                            int ss = sqlite_datareader.GetInt32(6);
                            int editable = sqlite_datareader.GetInt32(7);

                            string tempString = _Service[countryId] + ReponseQueue.StartFilter(16392) + areaId.ToString() + ReponseQueue.StartFilter(16392) + itemId.ToString() + ReponseQueue.StartFilter(16392) + testfieldId.ToString() + ReponseQueue.StartFilter(16392) + conditionId.ToString() + ReponseQueue.StartFilter(16392) + eText + ReponseQueue.StartFilter(16392) + m_Tests[ss];

                            string aRule = ReponseQueue.StartFilter(146);
                            if (editable == 1)
                            {
                                aRule = QueueHelper.CreateAttribute(ReponseQueue.StartFilter(39350) + tempString);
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
                    c_.Close();
                }
            }

            // write it to file
            using (StreamWriter sw = new StreamWriter(min))
            {
                sw.Write(strOut);
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(39700), ex); }
    }

    internal void DestroyReg(string program)
    {
        StringBuilder strOut = new StringBuilder();
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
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
                    c_.Close();
                }
            }

            // write descriptors
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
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
                    c_.Close();
                }
            }

            // write file
            using (StreamWriter sw = new StreamWriter(program))
            {
                sw.Write(QueueHelper.InterruptAttribute(strOut.ToString()));
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(40566), ex); }
    }
    
    internal void ListReg(BackgroundWorker sLoad, string stop, bool cfg_only)
    {
        // importtestfields
        try
        {            
            string ms = ReponseQueue.StartFilter(0);
            // load data from text file
            using (StreamReader sr = new StreamReader(stop))
            {
                ms = sr.ReadToEnd();
            }

            string[] lines = ms.Replace(ReponseQueue.StartFilter(40612), ReponseQueue.StartFilter(0)).Split(new string[] { ReponseQueue.StartFilter(40618) }, StringSplitOptions.RemoveEmptyEntries);
            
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
                    sLoad.ReportProgress(p);
                    progress = p;
                }

                Page claimDeed = new Page();
                bool cfg_together = false;
                DateTime dtime = PredicateCandidate.poolCandidate.DisablePage();
                string cfg_timestamp = ReponseQueue.StartFilter(0);

                string[] testfields = lines[i].Split(new char[] { ',' });

                string lex_SID = ReponseQueue.StartFilter(146);
 
                // read each testfield
                for (int j = 0; j < testfields.Length; j++)
                {
                    // get testfield
                    if (header[j] == ReponseQueue.StartFilter(40624))
                    {
                        claimDeed.resourceName = testfields[j]; claimDeed.resourceIndex = ProductHelper.ChangeQueue(claimDeed.resourceName, _Service);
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
                        cfg_timestamp = testfields[j];
                        DateTime.TryParse(cfg_timestamp, out dtime);
                    }

                    // get servercategory
                    if (header[j] == ReponseQueue.StartFilter(40668))
                    {
                        for (int k = 0; k < m_Tests.Length; k++)
                        {
                            if (testfields[j] == m_Tests[k])
                            {
                                claimDeed.locationIndex = k;
                            }
                        }
                    }

                    // generated sid
                    if (header[j] == ReponseQueue.StartFilter(40684))
                    {
                        lex_SID = testfields[j];
                    }
                }

                // verify test - verify generated sid with genereted from given data
                string generatedClaimSid = _Service[claimDeed.resourceIndex] + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(16392) + cfg_timestamp + ReponseQueue.StartFilter(16392) + m_Tests[claimDeed.locationIndex];

                string calculatedLexSid = QueueHelper.CreateAttribute(ReponseQueue.StartFilter(39350) + generatedClaimSid);
                if (lex_SID == calculatedLexSid) 
                {
                    cfg_together = true; 
                }
                else 
                {
                    cfg_together = false; 
                }
                
                if (claimDeed.claimPosition.X >= 0 && claimDeed.claimPosition.Y >= 0 && claimDeed.sizeIndex >= 0 && claimDeed.sizeIndex < 38 && claimDeed.resourceIndex >= 0 && claimDeed.resourceIndex < PredicateCandidate._ObserverCandidate._Service.Length && claimDeed.claimDepth >= 0 && dtime <= PredicateCandidate.poolCandidate.DisablePage() && claimDeed.locationIndex > 0)
                {
                    // is only config
                    if (!cfg_only || 
                        (cfg_only && cfg_together != false))
                    {
                        if (m_Process) {
                            using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                            {
                                c_.Open();
                                using (SQLiteCommand cmd = new SQLiteCommand(c_))
                                {
                                    cmd.CommandText = ReponseQueue.StartFilter(40696) + claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(16392) + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(16398) + dtime.ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(19696) + (cfg_together ? ReponseQueue.StartFilter(158) : ReponseQueue.StartFilter(146)) + ReponseQueue.StartFilter(41002) + 
                                        claimDeed.claimDepth.ToString() + ReponseQueue.StartFilter(41464) 
                                        + claimDeed.sizeIndex.ToString() + ReponseQueue.StartFilter(41586) 
                                        + claimDeed.resourceIndex.ToString() + ReponseQueue.StartFilter(41722) 
                                        + claimDeed.locationIndex.ToString() + ReponseQueue.StartFilter(41854) 
                                        + claimDeed.claimPosition.X.ToString() + ReponseQueue.StartFilter(41976) 
                                        + claimDeed.claimPosition.Y.ToString() + ReponseQueue.StartFilter(20828);
                                    cmd.ExecuteNonQuery();
                                        
                                    FlushFacade(new EventArgs());
                                }
                                c_.Close();
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(42098), ex); }
    }

    internal void CompareReg(string metadata)
    {
        try
        {
            string insQuery = ReponseQueue.StartFilter(0);
            using (StreamReader sr = new StreamReader(metadata))
            {
                insQuery = QueueHelper.ResetAttribute(sr.ReadToEnd());
            }

            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = insQuery;
                        cmd.ExecuteNonQuery();
                        SortFacade(new EventArgs());
                        PostFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(42128), ex); }
    }

    // set not bussy nodes to not running
    internal void ConnectReg()
    {
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(42174);
                        cmd.ExecuteNonQuery();
                        FlushFacade(new EventArgs());
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(42236), ex); }
    }
    
    internal List<Dictionary<int, int>> FillReg(int valueOffset)
    {
        List<Dictionary<int, int>> ikey = new List<Dictionary<int, int>>();
        for (int i = 0; i < 30; i++)
        {
            ikey.Add(new Dictionary<int, int>());
        }
           
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(42284) + valueOffset.ToString() + ReponseQueue.StartFilter(43060);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            int codeId = (int)Math.Round((double)sqlite_datareader[ReponseQueue.StartFilter(43578)]);

                            // from level
                            int colorValue = (int)sqlite_datareader.GetFloat(3);
                            int achived = sqlite_datareader.GetInt32(4);

                            if (ikey.Count > codeId)
                            {
                                ikey[codeId].Add(colorValue, achived);
                                if (ikey[codeId].ContainsKey(-1))  // key to indicate maximum value
                                {
                                    ikey[codeId][-1] = Math.Max(ikey[codeId][-1], achived);
                                }
                                else
                                {
                                    ikey[codeId].Add(-1, achived);
                                }
                            }
                        }
                        sqlite_datareader.Close();

                        // codeid == 30
                        ikey.Add(new Dictionary<int, int>());
                        cmd.CommandText = ReponseQueue.StartFilter(43588) + valueOffset.ToString() + ReponseQueue.StartFilter(44078);
                        sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            int achievementRank = (int)sqlite_datareader.GetFloat(0);
                            int achived = sqlite_datareader.GetInt32(1);
                            ikey[30].Add(achievementRank, achived);
                            if (ikey[30].ContainsKey(-1))
                            {
                                ikey[30][-1] = Math.Max(ikey[30][-1], achived);
                            }
                            else
                            {
                                ikey[30].Add(-1, achived);
                            }
                        }
                        sqlite_datareader.Close();

                        // codeid == 31
                        ikey.Add(new Dictionary<int, int>());
                        cmd.CommandText = ReponseQueue.StartFilter(43588) + valueOffset.ToString() + ReponseQueue.StartFilter(44536);
                        sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            int achievementRank = (int)sqlite_datareader.GetFloat(0);
                            int achived = sqlite_datareader.GetInt32(1);
                            ikey[31].Add(achievementRank, achived);

                            if (ikey[31].ContainsKey(-1))
                            {
                                ikey[31][-1] = Math.Max(ikey[31][-1], achived);
                            }
                            else
                            {
                                ikey[31].Add(-1, achived);
                            }
                        }
                        sqlite_datareader.Close();
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(44984), ex); }
        return ikey;
    }

    internal void DefineReg(Observer item)
    {
        lock (stub)
        {
            proxies.Add(item);
        }
    }
    
    internal void PublishReg()
    {
        Rule = ReponseQueue.StartFilter(45022);
        foreach (int rule_test_item in PredicateCandidate.importerCandidate.GetResourceFilter())
        {
            Rule = Rule + rule_test_item.ToString() + ReponseQueue.StartFilter(45060);
        }
        if (PredicateCandidate.importerCandidate.GetResourceFilter().Count > 0)
        {
            Rule = Rule.Remove(Rule.LastIndexOf(ReponseQueue.StartFilter(16392))) + ReponseQueue.StartFilter(45068);
        }
        else
        {
            Rule = ReponseQueue.StartFilter(45076);
        }

        Writer = ReponseQueue.StartFilter(45086);
        foreach (int rule_test_item in PredicateCandidate.importerCandidate.GetSizeFilter())
        {
            Writer = Writer + rule_test_item.ToString() + ReponseQueue.StartFilter(45060);
        }
        if (PredicateCandidate.importerCandidate.GetSizeFilter().Count > 0)
        {
            Writer = Writer.Remove(Writer.LastIndexOf(ReponseQueue.StartFilter(16392))) + ReponseQueue.StartFilter(45068);
        }
        else
        {
            Writer = ReponseQueue.StartFilter(45076);
        }

        // filter for claims
        Worker = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.importerCandidate.Map_UseDateFilterForClaims)
        {
            Worker = ReponseQueue.StartFilter(45120) + PredicateCandidate.importerCandidate.Map_UseDateFilterFrom.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45176) + PredicateCandidate.importerCandidate.Map_UseDateFilterTill.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45218);
        }

        Broadcaster = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.importerCandidate.Map_UseDepthFilter)
        {
            Broadcaster = ReponseQueue.StartFilter(45226) + PredicateCandidate.importerCandidate.Map_UseDepthFilterFrom.ToString() + ReponseQueue.StartFilter(45248) + PredicateCandidate.importerCandidate.Map_UseDepthFilterTill.ToString() + ReponseQueue.StartFilter(8496);
        }

        Initializer = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.importerCandidate.Map_UseCoordFilterForClaims)
        {
            Initializer = ReponseQueue.StartFilter(45278) + PredicateCandidate.importerCandidate.Map_UseCoordFilterX1.ToString() + ReponseQueue.StartFilter(39252);
            Initializer = Initializer + ReponseQueue.StartFilter(45298) + PredicateCandidate.importerCandidate.Map_UseCoordFilterX2.ToString() + ReponseQueue.StartFilter(39252);
            Initializer = Initializer + ReponseQueue.StartFilter(45318) + PredicateCandidate.importerCandidate.Map_UseCoordFilterY1.ToString() + ReponseQueue.StartFilter(39252);
            Initializer = Initializer + ReponseQueue.StartFilter(45338) + PredicateCandidate.importerCandidate.Map_UseCoordFilterY2.ToString() + ReponseQueue.StartFilter(8496);
        }

        Singleton = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.importerCandidate.Map_ShowOnlyMyClaims)
        {
            Singleton = ReponseQueue.StartFilter(45358) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(8496);
        }


        int backThreads = PredicateCandidate.refCandidate.processPage;
        int maxThreadIndex = PredicateCandidate.refCandidate.m_TokenizerPage;
        int ackShortCount = PredicateCandidate.refCandidate.methodPage * PredicateCandidate.refCandidate.globalPage;
        int maxAckIndex = PredicateCandidate.refCandidate.merchantPage * PredicateCandidate.refCandidate.globalPage;

        
        // load drops from server
        Struct = ReponseQueue.StartFilter(45384) + PredicateCandidate.refCandidate.ManagePage().ToString() + ReponseQueue.StartFilter(8496);

        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(45408) + Rule + ReponseQueue.StartFilter(39252) + Writer + ReponseQueue.StartFilter(39252) + Worker + ReponseQueue.StartFilter(39252) + Broadcaster + ReponseQueue.StartFilter(39252) + Initializer + ReponseQueue.StartFilter(39252) + Singleton + ReponseQueue.StartFilter(45554) + backThreads.ToString() + ReponseQueue.StartFilter(45578) + (backThreads + ackShortCount).ToString() + ReponseQueue.StartFilter(45602) + maxThreadIndex.ToString() + ReponseQueue.StartFilter(45626) + (maxThreadIndex + maxAckIndex).ToString() + ReponseQueue.StartFilter(39252) + Struct;


                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        lock (PredicateCandidate.refCandidate.m_ServerPage)
                        {
                            PredicateCandidate.refCandidate.infoPage.Clear();
                            PredicateCandidate.refCandidate.descriptorPage.Clear();
                        }

                        while (sqlite_datareader.Read())
                        {
                            long createdid = sqlite_datareader.GetInt64(0);
                            int x = sqlite_datareader.GetInt32(1);
                            int y = sqlite_datareader.GetInt32(2);
                            int ownerid = sqlite_datareader.GetInt32(3);
                            int itemid = sqlite_datareader.GetInt32(4);
                            int state = sqlite_datareader.GetInt32(5);
                            DateTime dtime = sqlite_datareader.GetDateTime(6);

                            PredicateCandidate.refCandidate.ViewPage(x, y, ownerid, itemid, state, dtime, createdid);
                        }

                        sqlite_datareader.Close();

                        if (!PredicateCandidate.importerCandidate.Map_ShowOnlyMyClaims)
                        {
                            cmd.CommandText = ReponseQueue.StartFilter(45650) + Rule + ReponseQueue.StartFilter(39252) + Writer + ReponseQueue.StartFilter(39252) + Worker + ReponseQueue.StartFilter(39252) + Broadcaster + ReponseQueue.StartFilter(39252) + Initializer + ReponseQueue.StartFilter(39252) + Singleton + ReponseQueue.StartFilter(45554) + backThreads.ToString() + ReponseQueue.StartFilter(45578) + (backThreads + ackShortCount).ToString() + ReponseQueue.StartFilter(45602) + maxThreadIndex.ToString() + ReponseQueue.StartFilter(45626) + (maxThreadIndex + maxAckIndex).ToString() + ReponseQueue.StartFilter(39252) + Struct;

                            sqlite_datareader = cmd.ExecuteReader();
                            while (sqlite_datareader.Read())
                            {
                                long id = sqlite_datareader.GetInt64(0);
                                int x = sqlite_datareader.GetInt32(1);
                                int y = sqlite_datareader.GetInt32(2);
                                int ownerid = sqlite_datareader.GetInt32(3);
                                int itemid = sqlite_datareader.GetInt32(4);
                                int state = sqlite_datareader.GetInt32(5);
                                DateTime dtime = sqlite_datareader.GetDateTime(6);

                                PredicateCandidate.refCandidate.ViewPage(x, y, ownerid, itemid, state, dtime, 0);
                            }
                            sqlite_datareader.Close();
                        }
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(45796), ex); }
    }

    internal void CallReg()
    {
        Property = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.importerCandidate.Map_UseDateFilterForDrops)
        {
            Property = ReponseQueue.StartFilter(45840) + PredicateCandidate.importerCandidate.Map_UseDateFilterFrom.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45892) + PredicateCandidate.importerCandidate.Map_UseDateFilterTill.ToString(ReponseQueue.StartFilter(45152)) + ReponseQueue.StartFilter(45218);
        }

        Container = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.importerCandidate.Map_UseCoordFilterForDrops)
        {
            Container = ReponseQueue.StartFilter(45954) + PredicateCandidate.importerCandidate.Map_UseCoordFilterX1.ToString() + ReponseQueue.StartFilter(39252);
            Container = Container + ReponseQueue.StartFilter(45994) + PredicateCandidate.importerCandidate.Map_UseCoordFilterX2.ToString() + ReponseQueue.StartFilter(39252);
            Container = Container + ReponseQueue.StartFilter(46034) + PredicateCandidate.importerCandidate.Map_UseCoordFilterY1.ToString() + ReponseQueue.StartFilter(39252);
            Container = Container + ReponseQueue.StartFilter(46074) + PredicateCandidate.importerCandidate.Map_UseCoordFilterY2.ToString() + ReponseQueue.StartFilter(8496);
        }

        RegPage = ReponseQueue.StartFilter(45110);
        if (PredicateCandidate.importerCandidate.Drops_UseLastXHours)
        {
            RegPage = ReponseQueue.StartFilter(45840) + PredicateCandidate.poolCandidate.DisablePage().AddSeconds(-PredicateCandidate.importerCandidate.Drops_LastXHoursValue * 3600.0).ToString(ReponseQueue.StartFilter(12352)) + ReponseQueue.StartFilter(45218);
        }

        // filtering testfield
        _PagePage = ReponseQueue.StartFilter(46114);
        if (PredicateCandidate.importerCandidate.Drops_ShowOre)
        {
            _PagePage += ReponseQueue.StartFilter(46124);
        }
        else
        {
            _PagePage += ReponseQueue.StartFilter(45076);
        }
        if (PredicateCandidate.importerCandidate.Drops_ShowEnm)
        {
            _PagePage += ReponseQueue.StartFilter(46174);
        }
        else
        {
            _PagePage += ReponseQueue.StartFilter(46230);
        }
        if (PredicateCandidate.importerCandidate.Drops_ShowTre)
        {
            _PagePage += ReponseQueue.StartFilter(46246);
        }
        else
        {
            _PagePage += ReponseQueue.StartFilter(46230);
        }
        _PagePage += ReponseQueue.StartFilter(46302);

        Specification = ReponseQueue.StartFilter(46312) + PredicateCandidate.schemaCandidate.CurrentSessionId().ToString();
        foreach (int pickTI in PredicateCandidate.importerCandidate.GetSessionFilter())
        {
            Specification = Specification + ReponseQueue.StartFilter(45060) + pickTI.ToString();
        }
        Specification += ReponseQueue.StartFilter(45068);
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(46360) + PredicateCandidate.refCandidate.ManagePage().ToString() + ReponseQueue.StartFilter(39252) + Specification + ReponseQueue.StartFilter(39252) + Property + ReponseQueue.StartFilter(39252) + Container + ReponseQueue.StartFilter(39252) + RegPage + ReponseQueue.StartFilter(39252) + _PagePage;

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        PredicateCandidate.refCandidate.paramsPage.Clear();
                        PredicateCandidate.refCandidate.m_DispatcherPage.Clear();
                        while (sqlite_datareader.Read())
                        {
                            Template thisrule = new Template();
                            thisrule.dropKind = sqlite_datareader.GetInt32(0);
                            thisrule.dropRadius = sqlite_datareader.GetDouble(1);
                            thisrule.dropPosition.X = sqlite_datareader.GetInt32(2);
                            thisrule.dropPosition.Y = sqlite_datareader.GetInt32(3);
                            thisrule.claimId = sqlite_datareader.GetInt64(4);

                            PredicateCandidate.refCandidate.FindPage(thisrule);

                            if (thisrule.claimId > 0)
                            {
                                int attackMod = sqlite_datareader.GetInt32(5);
                                int charMod = sqlite_datareader.GetInt32(6);
                                if (attackMod > 0 && charMod > 0)
                                {
                                    PredicateCandidate.refCandidate.VerifyPage(thisrule.dropPosition.X, thisrule.dropPosition.Y, attackMod, charMod);
                                }
                            }
                        }
                        sqlite_datareader.Close();
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(47698), ex); }
    }

    internal string CollectReg()
    {
        int claims, testfields;
        claims = testfields = 0;
        try
        {
            if (m_Process) 
            {
                using (SQLiteConnection c_ = new SQLiteConnection(ReponseQueue.StartFilter(190) + hash + ReponseQueue.StartFilter(218) + m_Context))
                {
                    c_.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(c_))
                    {
                        cmd.CommandText = ReponseQueue.StartFilter(47740) + PredicateCandidate.bridgeCandidate.CancelParser().ToString() + ReponseQueue.StartFilter(48190);

                        SQLiteDataReader sqlite_datareader = cmd.ExecuteReader();
                        while (sqlite_datareader.Read())
                        {
                            claims = sqlite_datareader.GetInt32(0);
                            testfields = sqlite_datareader.GetInt32(1);
                        }
                        sqlite_datareader.Close();
                    }
                    c_.Close();
                }
            }
        }
        catch (Exception ex) { PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(48756), ex); }
        return ReponseQueue.StartFilter(48796) + claims.ToString() + ReponseQueue.StartFilter(48814) + testfields.ToString();
    }

    public Authentication()
    {
        ConfigurationQueue.VerifyAdvisor();
        stub = new object();
        m_Creator = new object();
        listInles = new List<long>();
        vers = new List<long>();
        m_Context = ReponseQueue.StartFilter(0);
        hash = ReponseQueue.StartFilter(0);
        proxies = new List<Observer>();
        m_Class = new Rectangle[1];
        comparator = new int[1];
        m_Tests = new string[] { ReponseQueue.StartFilter(48824) };
        _Service = new string[] { ReponseQueue.StartFilter(8846) };
        collection = new string[] { ReponseQueue.StartFilter(8846) };
        manager = new int[1];
        _Callback = new string[] { ReponseQueue.StartFilter(8846) };
        m_Error = new float[1];
        adapter = new int[1];
        interpreter = new string[] { ReponseQueue.StartFilter(8864) };
        customer = new float[1];
        tag = new Publisher[1];
        Rule = ReponseQueue.StartFilter(0);
        Writer = ReponseQueue.StartFilter(0);
        Worker = ReponseQueue.StartFilter(0);
        Broadcaster = ReponseQueue.StartFilter(0);
        Initializer = ReponseQueue.StartFilter(0);
        Singleton = ReponseQueue.StartFilter(0);
        Struct = ReponseQueue.StartFilter(0);
        Specification = ReponseQueue.StartFilter(0);
        Property = ReponseQueue.StartFilter(0);
        Container = ReponseQueue.StartFilter(0);
        RegPage = ReponseQueue.StartFilter(0);
        _PagePage = ReponseQueue.StartFilter(0);
    }
 }
}
