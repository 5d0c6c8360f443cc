/*
 * Runs startup checks, each of which returns true to continue or false to stop. A failing check
 * writes "failed" to Trace, usually shows a message box, and returns false. An exception is logged
 * through PredicateCandidate.LogError with a code specific to that check (1 to 6, or 11) and also
 * returns false. All checks share the static checkNumber counter, so the number in each trace
 * prefix reflects the order in which the checks were called. CheckSingleInstance hands its mutex
 * back to the caller, which must keep it referenced while the instance is to stay exclusive.
 */
namespace @void
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Web;
    using Microsoft.Win32;

    static class ProducerHelper
    {
        /// <summary>
        /// This value is the same in every trace prefix, while checkNumber goes up by one per
        /// check, giving prefixes such as 1|7, 2|7 and so on.
        /// </summary>
        private static int traceCode = 7;
        /// <summary>
        /// Each check post-increments this once when it starts, so the first check called prints
        /// 1|7, the second 2|7, and so on, whether it passes or fails.
        /// </summary>
        private static int checkNumber = 1;

        /// <summary>
        /// Reads config/libs.conf, relative to the current directory, as one "dll|version" entry
        /// per line. Every listed library must exist, and where a version is given it must match
        /// the file's version. The first problem found stops the loop and returns false.
        /// </summary>
        internal static bool CheckLibraries()
        {
            try
            {
                Trace.Write($"{checkNumber++}|{traceCode}->");
                if (File.Exists("config/libs.conf"))
                {
                    var libs = QueueHelper.ReplaceMatches(File.ReadAllText("config/libs.conf"), @"^\s*([^\#|\s]*dll)[ \t]*[\|]*[ \t]*([^\#\s]*)\s*", "$1|$2\n").TrimEnd('\0').Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    if (libs.Length < 1)
                    {
                        Trace.WriteLine("failed");
                        Trace.WriteLine("libs.conf is empty, or it does not exist");
                        MessageBox.Show("It does appear to be empty. Reinstalling DrasaNia may fix the issue.");
                        return false;
                    }
                    foreach (var line in libs)
                    {
                        var parts = line.Split('|');
                        // Only the forward-slash prefix is removed, so "Dependencies/a.dll" is
                        // looked up as "a.dll" in the current directory.
                        var path = parts[0].Replace("Dependencies/", "");
                        if (!File.Exists(path))
                        {
                            Trace.WriteLine("failed");
                            Trace.WriteLine("Library not found: " + path);
                            MessageBox.Show("It appears a library listed in config/libs.conf is invalid:\n\n\"" + path + "\"\n\nThe library listed was not found, please reinstall this application.");

                            return false;
                            
                        }
                        // The version column is optional. "a.dll|" splits into "a.dll" and "", so
                        // it gets only the existence check.
                        if (parts.Length > 1 && parts[1] != "")
                        {
                            var version = line.Split('|')[1];
                            var foundVersion = QueueHelper.GetFileVersion(path);
                            // This is plain string equality, so the expected text must match what
                            // GetFileVersion returns character for character.
                            if (foundVersion != version)
                            {
                                Trace.WriteLine("failed");
                                Trace.WriteLine("Incorrrect library version: " + path + " version: '" + foundVersion + "'' != '" + version);
                                MessageBox.Show("Incorrrect library version: " + path + " version: found='" + foundVersion + "' expected='" + version +
                                                "'\n\nPlaese reish this application");

                                return false;
                                
                            }
                        }
                    }
                }
                else
                {
                    Trace.WriteLine("failed");
                    Trace.WriteLine("config/libs.conf does not exist");
                    MessageBox.Show("Please verify config/libs.conf exists, and DrasaNia is installed");
                    return false;
                    
                }
                Trace.WriteLine("ok");
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception");
                Trace.WriteLine("= is config/libs.conf readable?");
                PredicateCandidate.LogError(1, e);
                return false;
            }
        }
        /// <summary>
        /// Creates the named system mutex and requests initial ownership. When isNew is false,
        /// another process already created the name, and this call does not get ownership, yet
        /// mutex is still assigned and returned alongside false. On an exception, mutex is set to
        /// null.
        /// </summary>
        internal static bool CheckSingleInstance(out Mutex mutex)
        {
            try
            {
                Trace.Write($"{checkNumber++}|{traceCode}->");

                mutex = new Mutex(true, "DrasaNia", out var isNew);
                if (!isNew)
                {
                    Trace.WriteLine("failed");
                    Trace.WriteLine("Note: is LV always open? DrasaNia cannot restart when its open already...");
                    MessageBox.Show("Looks like DrasaNia is already running... Or a mutex is in use..?");
                    return false;
                }
                Trace.WriteLine("ok");
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception");
                Trace.WriteLine("= do we have mutex permission?");
                PredicateCandidate.LogError(3, e);
                mutex = null;
                return false;
            }
        }
        internal static bool CheckLoaders()
        {
            try
            {
                Trace.WriteLine(".<" + $"{checkNumber++}|{traceCode}" + "==run all loader tests==");
                Trace.Indent();

                // The Indent before this call and the Unindent on both paths keep the trace
                // indentation balanced, whatever RunLoaderTests does.
                var ok = PredicateCandidate.RunLoaderTests();

                // When RunLoaderTests throws, the catch below ends the block instead.
                Trace.Unindent();
                return ok;
            }
            catch (Exception e)
            {
                Trace.Unindent();
                Trace.WriteLine("exception");
                PredicateCandidate.LogError(11, e);
                return false;
            }
        }
        /// <summary>
        /// Only an argument exactly equal to "hidden" (case-sensitive) has an effect: it turns the
        /// hotkeys off. All other arguments are ignored, and an empty array still returns true.
        /// </summary>
        internal static bool CheckArguments(string[] args)
        {
            try
            {
                Trace.Write($"{checkNumber++}|{traceCode}=>");
                foreach (var arg in args)
                {
                    if (arg == "hidden")
                    {
                        Trace.Write("hidden..");
                        PredicateCandidate.keyBindings.SetHotKeysOn(false);
                    }
                }
                Trace.WriteLine("ok");
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception"); ;
                PredicateCandidate.LogError(2, e);
                return false;
            }
        }
        /// <summary>
        /// Finds the heading of the running version in the lines from QueueHelper.RegisterAttribute
        /// and drops that heading and everything before it. If any lines remain, the last one is
        /// offered in a message box. The method returns true whether or not the user chooses to
        /// view the history.
        /// </summary>
        internal static bool CheckVersionHistory(Version version)
        {
            ContextAttribute context = new ContextAttribute();
            context.runningVersion = version;
            {
                try
                {
                    Trace.Write($"{checkNumber++}|{traceCode}=-===After Length===-=sd");
                    Trace.Indent();
                    var lines = QueueHelper.RegisterAttribute();
                    if (lines.Count > 0)
                    {
                        // FindIndex returns -1 when the heading is not found, so RemoveRange(0, 0)
                        // keeps every line. An unknown version is therefore treated as if every
                        // entry were unread. ToString(4) in IsVersionHeading needs all four parts of the
                        // version to be defined, otherwise it throws ArgumentException, which the
                        // catch below turns into a false return.
                        var index = lines.FindIndex(context.IsVersionHeading);
                        lines.RemoveRange(0, index + 1);
                        if (lines.Count > 0)
                        {
                            Trace.WriteLine("ok");
                            Trace.WriteLine("  1st unread: " + lines[lines.Count - 1]);
                            // Replacing "## " and "###" strips the heading markers before display.
                            // Answering Yes opens the history page in the default handler.
                            if (MessageBox.Show("New version available:\n" + lines[lines.Count - 1].Replace("## ", "").Replace("###", "") + "\n\n   view version history?", "Version History", MessageBoxButtons.YesNo)
                                == DialogResult.Yes)
                            {
                                Trace.WriteLine("viewing version history");
                                Process.Start("https://history.example/DrasaNia");
                            }
                        }
                        else
                            Trace.WriteLine("ok");
                    }
                    Trace.Unindent();
                    return true;
                }
                catch (Exception e)
                {
                    Trace.WriteLine("exception");
                    PredicateCandidate.LogError(5, e);
                    return false;
                }
            }
        }
        /// <summary>
        /// Looks for the SQL Server instance path in a series of registry keys under Instance
        /// Names\SQL, then falls back to the sqlPath app setting. It reads whichever file the
        /// result points to and scans its lines for connection entries that do not match the
        /// expected form. Only a mismatch or an exception returns false.
        /// </summary>
        internal static bool CheckSqlInstance()
        {
            try
            {
                Trace.Write($"{checkNumber++}|{traceCode}->");

                var sqlInstancePath = "";
                // Each lookup block runs only while no candidate path yet contains
                // MSSQL\Binn\sqlservr.exe, so the first key that leads to an existing executable
                // wins. Registry.GetValue returns null when the key is absent. A value that is not
                // a string makes the cast throw, and the catch turns that into false.
                if (sqlInstancePath == "" || !File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    var value = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL",
                        "", "");
                    if (value != null)
                    {
                        sqlInstancePath = ((string)value).Replace(@"\", @"\");
                    }
                }
                if (sqlInstancePath == "" || !File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    var value = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Microsoft SQL Server\Instance Names\SQL", "",
                        "");
                    if (value != null)
                    {
                        sqlInstancePath = ((string)value).Replace(@"\", @"\");
                    }
                }
                if (sqlInstancePath == "" || !File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    var value = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL",
                        "", "");
                    if (value != null)
                    {
                        sqlInstancePath = ((string)value).Replace(@"\", @"\");
                    }
                }
                if (sqlInstancePath == "" || !File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    var value = Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\WOW6432Node\Microsoft\Microsoft SQL Server\Instance Names\SQL",
                        "", "");
                    if (value != null)
                    {
                        sqlInstancePath = ((string)value).Replace(@"\", @"\");
                    }
                }
                if (sqlInstancePath == "" || !File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    var value = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Microsoft SQL Server\Instance Names\SQL",
                        "", "");
                    if (value != null)
                    {
                        sqlInstancePath = ((string)value).Replace(@"\", @"\");
                    }
                }
                if (sqlInstancePath == "" || !File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    var value = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Microsoft\Microsoft SQL Server\Instance Names\SQL",
                        "", "");
                    if (value != null)
                    {
                        sqlInstancePath = ((string)value).Replace(@"\", @"\");
                    }
                }
                if (sqlInstancePath == "" || !File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    // AppSettings returns null when the key is missing. Concatenating null acts
                    // like an empty string, so the next checks then test the bare suffix path.
                    sqlInstancePath = ConfigurationManager.AppSettings["sqlPath"];
                    Trace.WriteLine("loaded sqlpath from app.config library locator: `" + sqlInstancePath + "`");
                }
                // Falls back to the DATA marker file when the executable is absent. The
                // File.Exists test below then decides whether any scan happens.
                if (File.Exists(sqlInstancePath + @"\MSSQL\Binn\sqlservr.exe"))
                {
                    sqlInstancePath += @"\MSSQL\Binn\sqlservr.exe";
                }
                else
                {
                    sqlInstancePath += @"\MSSQL\DATA\ssee.db_running";
                }

                if (File.Exists(sqlInstancePath))
                {
                    // FileShare.ReadWrite lets the file open even while another process holds it
                    // open for writing.
                    using (var fs = new FileStream(sqlInstancePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (var sr = new StreamReader(fs))
                        {
                            var fail = false;
                            var line = "";
                            while ((line = sr.ReadLine()) != null)
                            {
                                line = line.Trim();
                                // A line starting "source =" must end in "example.db", and a line
                                // starting "\"Data Source=" must end in ";". Lines are trimmed
                                // first. Any violation sets fail, but the whole file is still
                                // read.
                                if (line.StartsWith("source =") && !line.EndsWith("example.db"))
                                {
                                    fail = true;
                                }
                                if (line.StartsWith(@"""Data Source=") && !line.EndsWith(";"))
                                {
                                    fail = true;
                                }
                            }
                            if (fail)
                            {
                                Trace.WriteLine("failed");
                                Trace.WriteLine("   app.config is set to `" + sqlInstancePath);
                                // The check fails whether or not the user answers Yes. Yes also
                                // launches StartPatch on the scanned path.
                                if (DialogResult.Yes == MessageBox.Show(
                                    @"Application is connecting to the incorrect local source DrasaNia

Correct it to match the sql instance we found: " + sqlInstancePath + @"/name= ?", "Corrupt app.config", MessageBoxButtons.YesNo))
                                {
                                    StartPatch(sqlInstancePath);
                                }
                                return false;
                            }
                        }
                    }
                    Trace.WriteLine("ok");
                }
                else
                {
                    // A missing file is only traced. The method still falls through and returns
                    // true.
                    Trace.WriteLine("failed " + sqlInstancePath + " = has the process initiated?");
                }
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception");
                PredicateCandidate.LogError(4, e);
                return false;
            }
        }
        /// <summary>
        /// Launches patch.exe with the path in quotes as a single argument and does not wait for it
        /// to exit. Disposing the Process releases only the handle. A failed start throws to the
        /// caller, which in CheckSqlInstance ends in its catch and returns false.
        /// </summary>
        public static void StartPatch(string path)
        {
            using (var p = new Process())
            {
                p.StartInfo.FileName = "patch.exe";
                p.StartInfo.Arguments = "\"" + path + "\"";
                p.Start();
            }
        }
        /// <summary>
        /// The connection test. CanOpenDatabase returning false means the server could not be
        /// reached.
        /// </summary>
        internal static bool CheckDatabase()
        {
            try
            {
                Trace.Write($"{checkNumber++}|{traceCode}=!");
                if (!QueueHelper.CanOpenDatabase())
                {
                    Trace.WriteLine("failed");
                    Trace.WriteLine("Could not contact the db server...");
                    MessageBox.Show("Please verify that your app.config or db.conf is pointing to the right instance name...");
                    return false;
                }
                Trace.WriteLine("ok");
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("exception");
                PredicateCandidate.LogError(6, e);
                return false;
            }
        }
        /// <summary>
        /// Holds the running version so that its instance method can serve as the
        /// Predicate&lt;string&gt; passed to FindIndex.
        /// </summary>
        private sealed class ContextAttribute
        {
            public Version runningVersion;

            internal bool IsVersionHeading(string line)
            {
                return line == "## " + runningVersion.ToString(4) + "###";
            }
        }
    }
}
