/*
 * Writes one-line entries to a log file and chains them so that tampering can be detected. Each
 * entry carries a hash of its own text, plus an MD5 of everything already in the file before it.
 * For the first line of an empty file, that second hash is taken over the line itself instead. The
 * constructor runs InitLog, which checks the existing chain with ControlCheckSum. Every
 * Error/Warning/Info overload funnels into WriteEntry, which formats, hashes, appends and then
 * calls VerifLogSize. VerifLogSize renames the file to a backup once it is too large or corrupt,
 * and keeps at most about 30 backups. All of these share _checksumcontrol and lock on the
 * instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;

namespace SOFT_UTILS
{
    public class LoggerEvent : IDisposable
    {
        /// <summary>
        /// Maximum log size in bytes; zero switches off both rotation and backup pruning in
        /// VerifLogSize.
        /// </summary>
        long _LogFileMaxSize = 0;
        /// <summary>
        /// State of the hash chain: zerolen means the file is empty, detect means the last line's
        /// hash matched, and nodetect/detecterror/init are all treated as a corrupt file by
        /// InitLog.
        /// </summary>
        public enum ControlResult { init, nofile, zerolen, nodetect, detect, detecterror };
        /// <summary>
        /// Forces VerifLogSize to move the current file aside whatever its size; it is set only
        /// when InitLog finds a broken chain.
        /// </summary>
        Boolean _corruptFile = false;
        short _DefautEventCode = 0;
        string _DefautModuleName = "";
        /// <summary>
        /// Tells WriteEntry which hash to append: zerolen makes the next line hash itself, anything
        /// else hashes the current file content.
        /// </summary>
        ControlResult _checksumcontrol = ControlResult.init;
        string _tempFileLog = "";
        /// <summary>
        /// Only ever true in this class, so the chain hash is always computed and checked.
        /// </summary>
        bool _CFR21Active = true;
        Assembly _theAssembly = null;

        /// <summary>
        /// No InitLog runs here, so Activation stays false and every write returns at once until it
        /// is set and a path exists.
        /// </summary>
        public LoggerEvent()
        {
        }
        public LoggerEvent(Assembly theAssembly, long LogFileMaxSize, string loggerFilePath)
        {
            _Logfilepath = loggerFilePath;
            _theAssembly = theAssembly;
            _LogFileMaxSize = LogFileMaxSize;

            // Any failure inside InitLog is rethrown, so a bad path or an unreadable assembly
            // makes the constructor throw.
            InitLog(theAssembly, LogFileMaxSize);
        }
        string _Logfilepath = "";
        public string Logfilepath { get { return _Logfilepath; } }

        bool _Activation = false;
        public bool Activation { get { return _Activation; } set { _Activation = value; } }

        string _appUser = "USERNAME";
        public string ApplicationUser
        {
            get { return _appUser; }
            set
            {
                _appUser = value;
            }

        }

        /// <summary>
        /// Recuperer le nom du fichier log
        /// </summary>
        private void InitLog(Assembly theAssembly, long LogFileMaxSize)
        {
            // Monitor locks are re-entrant, so the nested calls InitLog → VerifLogSize → Info →
            // WriteEntry → InitLog on the same thread do not deadlock.
            lock (this)
            {
                try
                {
                    _CurrentAssembly = theAssembly;
                    string[] aFullAssemblyName = _CurrentAssembly.FullName.Split(',');
                    // The default module name is the text before the first comma of the assembly
                    // full name, that is, its simple name.
                    _DefautModuleName = aFullAssemblyName[0];
                    if (_Logfilepath == "")
                    {
                        // With no path given, the log sits next to the assembly with its extension
                        // replaced by .log.
                        _Logfilepath = Path.ChangeExtension(theAssembly.Location, ".log");
                        _tempFileLog = Path.Combine(Path.GetDirectoryName(theAssembly.Location), Path.GetFileNameWithoutExtension(theAssembly.Location) + "-");
                    }
                    if (!File.Exists(_Logfilepath))
                    {
                        // Creating an empty file here makes ControlCheckSum report zerolen, so the
                        // first entry starts a fresh chain.
                        StreamWriter sr = new StreamWriter(_Logfilepath);
                        sr.Close();
                    }
                    _LogFileMaxSize = LogFileMaxSize;
                    _corruptFile = false;
                    if (_CFR21Active)
                    {
                        if (File.Exists(_Logfilepath))
                        {

                            _checksumcontrol = this.ControlCheckSum(this.Logfilepath);

                            // zerolen and detect fall through with no action; any unverifiable or
                            // mismatching chain counts as corrupt.
                            switch (_checksumcontrol)
                            {
                                case ControlResult.init:
                                case ControlResult.nodetect:
                                case ControlResult.detecterror:
                                    _corruptFile = true;

                                    // corrupt file (as is, as log this could create a bad loop
                                    VerifLogSize();
                                    // Activation must be on before Error, otherwise WriteEntry
                                    // would drop the corruption entry.
                                    Activation = true;
                                    this.Error(string.Format("{0}:{1}", "Corrupt file", _Logfilepath), "");
                                    break;
                                case ControlResult.nofile:
                                    throw new ApplicationException(string.Format("{0}:{1}", "File not exist", _Logfilepath));
                            }
                        }
                    }
                    Activation = true;
                }
                catch (Exception exp)
                {
                    string msg = exp.Message;
                    throw exp;
                }
            }
        }
        /// <summary>
        /// Sauvegarder et réinitialiser si trop gros !
        /// </summary>
        private void VerifLogSize()
        {
            lock (this)
            {
                try
                {
                    // With a zero maximum, nothing is ever renamed or deleted, even for a corrupt
                    // file.
                    if (_LogFileMaxSize != 0)
                    {
                        FileInfo f = new FileInfo(Logfilepath);
                        if ((f.Exists && f.Length >= _LogFileMaxSize) || (_corruptFile == true))
                        {
                            // The backup name is "sv" + file name + "_" + a timestamp to the
                            // second, in the same folder, so the pruning pattern below finds it.
                            string saveFile = System.IO.Path.Combine(f.Directory.FullName, string.Format("sv{0}_{1}", f.Name, DateTime.Now.ToString("yyyyMMddhhmmss")));
                            // Waiting one second moves the timestamp on, so a second rotation
                            // within the same second does not collide with an existing backup.
                            if (System.IO.File.Exists(saveFile))
                            {
                                System.Threading.Thread.Sleep(1000);
                                saveFile = System.IO.Path.Combine(f.Directory.FullName, string.Format("sv{0}_{1}", f.Name, DateTime.Now.ToString("yyyyMMddhhmmss")));

                            }
                            f.MoveTo(saveFile);

                            // The renamed file leaves no log behind, so the next entry must start
                            // a new chain with a self-hash.
                            _checksumcontrol = ControlResult.zerolen;
                            // WriteEntry finds the file missing and calls InitLog, which recreates
                            // it empty; this notice becomes the first line of the new file.
                            Info(string.Format("Reinitialisation log, sauvegarde: {0}", Logfilepath));
                            _corruptFile = false;
                        }
                        DirectoryInfo myDi = new DirectoryInfo(f.Directory.FullName);
                        string backupPattern = string.Format("sv{0}_*", new FileInfo(Logfilepath).Name);
                        // Backups are ordered oldest first by last access time.
                        FileInfo[] toDels = myDi.GetFiles(backupPattern).OrderBy(p => p.LastAccessTime).ToArray();
                        // The loop walks the original array, but the count check uses the
                        // refreshed list. With 33 backups, the three oldest are deleted and the
                        // rest are kept once 30 remain.
                        foreach (FileInfo toDel in toDels)
                        {
                            if (System.IO.File.Exists(toDel.FullName
                                ) && f.FullName != toDel.FullName && toDels.Count() > 30) System.IO.File.Delete(toDel.FullName);
                            toDels = myDi.GetFiles(backupPattern).OrderBy(p => p.LastAccessTime).ToArray();
                        }
                    }
                }
                catch (Exception exp)
                {
                    String errMsg = exp.Message;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Options pour l'écriture des entrée dans le log.
        /// </summary>
        public void Error(string ErrorMessage, string AppModule)
        {
            // An empty module name falls back to the assembly's simple name; the second message is
            // left empty.
            WriteEntry(AppModule == "" ? _DefautModuleName : AppModule, TraceLevel.Error, _DefautEventCode, ErrorMessage, "");
        }
        public void Error(Exception ex, string AppModule)
        {
            WriteEntry(AppModule == "" ? _DefautModuleName : AppModule, TraceLevel.Error, _DefautEventCode, ex.Message, "");
        }
        public void Error(short AppEventCode, string ErrorMessage, string SecondMessage, string AppModule)
        {
            WriteEntry(AppModule == "" ? _DefautModuleName : AppModule, TraceLevel.Error, AppEventCode, ErrorMessage, SecondMessage);
        }
        public void Error(string message, string module, string applicationname)
        {
            // Fixed event code 1001, with module written as the second message and applicationname
            // used as the module column.
            short code = 1001;
            Error(code, message, module, applicationname);
        }
        public void Warning(string WarningMessage, string AppModule)
        {
            WriteEntry(AppModule == "" ? _DefautModuleName : AppModule, TraceLevel.Warning, _DefautEventCode, WarningMessage, "");
        }
        public void Info(string PrincipalMessage)
        {
            WriteEntry(_DefautModuleName, TraceLevel.Info, _DefautEventCode, PrincipalMessage, "");
        }
        public void Info(string PrincipalMessage, string AppModule)
        {
            WriteEntry(AppModule == "" ? _DefautModuleName : AppModule, TraceLevel.Info, _DefautEventCode, PrincipalMessage, "");
        }
        public void Info(short AppEventCode, string PrincipalMessage, string SecondMessage, string AppModule)
        {
            WriteEntry(AppModule == "" ? _DefautModuleName : AppModule, TraceLevel.Info, AppEventCode, PrincipalMessage, SecondMessage);
        }

        private void WriteEntry(string AppModule, TraceLevel Level, short AppEventCode, string PrincipalMessage, string SecondMessage)
        {
            TextWriterTraceListener tr = null;
            lock (this)
            {
                try
                {
                    // Returning here still runs the finally block, so VerifLogSize runs even while
                    // logging is off.
                    if (!Activation) return;

                    FileInfo f = new FileInfo(Logfilepath);
                    if (!f.Exists)
                    {
                        // Recreates the file if it was moved or deleted, and re-reads its chain
                        // state before this entry is hashed.
                        InitLog(_theAssembly, _LogFileMaxSize);
                    }
                    string md5 = "";
                    // Removing CR LF keeps each entry on one physical line, which ControlCheckSum
                    // relies on when it splits the file on "\r\n".
                    PrincipalMessage = PrincipalMessage.Replace("\r\n", "");
                    SecondMessage = SecondMessage.Replace("\r\n", "");
                    // Fields are tab separated: the level is padded to 10 characters and the event
                    // code to 5 digits, so code 1001 becomes "01001" and the default 0 becomes
                    // "00000".
                    string toControl = string.Format("[{0}]\t[{1}]\t[{2}]\t[{3}]\t[{4}]\t{5}\t{6}\t[{7}]",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        Level.ToString().PadRight(10, ' '),
                        AppEventCode.ToString().PadLeft(5, '0'),
                        System.Environment.MachineName,
                        ApplicationUser,
                        PrincipalMessage,
                        SecondMessage,
                        string.Empty == AppModule ? _DefautModuleName : AppModule);
                    // The first hash covers only this line's own text and is appended to it in
                    // brackets.
                    toControl = string.Format("{0}\t[{1}]", toControl, Security.getMd5Hash(toControl));
                    if (_CFR21Active)
                    {
                        // For an empty file, the chain hash covers this line; otherwise it covers
                        // the whole file as it stands before this line is appended.
                        if (_checksumcontrol == ControlResult.zerolen) md5 = Security.getMd5Hash(toControl, true); // etape init
                        else
                        {
                            md5 = CalculateCheckSum(_checksumcontrol, Logfilepath); // etape details
                        }
                    }
                    // The "&&&" and "###" markers let ControlCheckSum find and strip the chain
                    // hash at the end of the last line.
                    toControl = string.Format("{0}\t&&&{1}###", toControl, md5);
                    bool FileInUse = this.FileInUse(Logfilepath);
                    int unLockCount = 0;
                    // Waits up to five times, one second apart; after that the write is attempted
                    // anyway.
                    while (FileInUse && unLockCount < 5)
                    {
                        System.Threading.Thread.Sleep(1000);
                        FileInUse = this.FileInUse(Logfilepath);
                        unLockCount++;
                    }
                    // This empties the process-wide Trace.Listeners collection; the listener below
                    // is used directly rather than through it.
                    Trace.Listeners.Clear();
                    tr = new TextWriterTraceListener(Logfilepath);
                    // Set before the write, so the next entry hashes the full file content rather
                    // than starting a new chain.
                    _checksumcontrol = ControlResult.detect;
                    tr.WriteLine(toControl);
                    tr.Flush();


                }
                catch (Exception exp)
                {
                    string msg2 = exp.Message;
                }
                finally
                {
                    if (tr != null)
                        tr.Close();
                    // Size and backup checks run after every entry, including failed or skipped
                    // ones, as long as a maximum is set.
                    if (_LogFileMaxSize != 0)
                        VerifLogSize();
                }
            }
        }
        /// <summary>
        /// Verifier l'accessibilite du fichier log en ecriture
        /// </summary>
        public bool FileInUse(string path)
        {
            // Opening with OpenOrCreate creates the file if it is absent; only an IOException
            // counts as in use, and other exceptions reach the caller.
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
                {
                    bool canWrite = fs.CanWrite;
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        Assembly _CurrentAssembly;

        /// <summary>
        /// Calculer le controle de signature du fichier log 
        /// </summary>
        public string CalculateCheckSum(ControlResult _checksumcontrol, string _Logfilepath)
        {
            // Returns the MD5 of the whole content at Logfilepath, or of an empty string when the
            // state is zerolen or the read fails.
            lock (this)
            {
                string contenuAuTotal = "";
                StreamReader sr1 = null;
                try
                {
                    if (_checksumcontrol == ControlResult.zerolen)
                    {
                        contenuAuTotal = "";
                    }
                    else
                    {
                        sr1 = new StreamReader(Logfilepath);
                        contenuAuTotal = sr1.ReadToEnd();
                    }
                }
                catch (Exception exp)
                {
                    string msg = exp.Message;
                }
                finally
                {
                    if (sr1 != null)
                    {
                        sr1.Close();
                    }
                }
                return Security.getMd5Hash(contenuAuTotal, true);
            }
        }

        /// <summary>
        /// Effectuer le controle de signature du fichier log 
        /// </summary>
        public ControlResult ControlCheckSum(string Logfilepath)
        {
            // Recomputes the chain hash for the last line and compares it with the stored one.
            // Errors are swallowed and leave the result at its last assigned value.
            lock (this)
            {
                ControlResult controlRslt = ControlResult.init;
                try
                {
                    string smd5 = "";
                    FileInfo f = new FileInfo(Logfilepath);
                    if (!f.Exists)
                    {
                        // For a missing file, f.Length then throws, the catch swallows it, and
                        // nofile is what gets returned.
                        controlRslt = ControlResult.nofile;
                    }
                    if (f.Length == 0)
                    {
                        controlRslt = ControlResult.zerolen;
                    }
                    else
                    {
                        StreamReader sr = new StreamReader(Logfilepath);
                        string contenuAuTotal = sr.ReadToEnd();
                        sr.Close();

                        string contenuAControler = "";
                        string contenuMD5ToControl = "";
                        #region information récupérée
                        // 1 - caractère de fin de ligne : \r\n
                        // 2 - séparation de la ligne avec la signature md5 : &&&
                        // 3 - signature md5
                        // 4 - séparateur de ligne : ###
                        #endregion
                        if (contenuAuTotal.EndsWith("###\r\n"))
                        {
                            //détecter que l'avant dernière chaine détecte le MD5 
                            string[] fullLines = System.Text.RegularExpressions.Regex.Split(contenuAuTotal, "\r\n"); ;

                            //si autre chose que MD5
                            contenuAControler = "";
                            // Splitting content that ends in "\r\n" leaves an empty final element,
                            // so fullLines.Length - 2 is the last entry and the lines before it
                            // rebuild the exact content that was hashed when it was written.
                            for (int i = 0; i < fullLines.Length - 2; i++)
                                contenuAControler += fullLines[i] + "\r\n";

                            //si que MD5
                            string[] lines = fullLines[fullLines.Length - 2].Split('\t');
                            // The last tab-separated field of the last entry is "&&&" + hash +
                            // "###".
                            smd5 = lines[lines.Length - 1];
                            // A single entry was hashed over its own text: remove the stored field
                            // and the tab before it. For "X\t&&&H###", this leaves "X", whose hash
                            // must equal H.
                            if (fullLines.Length == 2 && contenuAControler == "")
                            {
                                contenuAControler = fullLines[0].Replace(smd5, "");
                                contenuAControler = contenuAControler.Substring(0, contenuAControler.Length - 1);
                            }
                            smd5 = smd5.Replace("&&&", "");
                            smd5 = smd5.Replace("###", "");

                            string md5tocontrol = Security.getMd5Hash(contenuAControler, true);
                            // Any mismatch gives detecterror, which InitLog treats as corrupt; a
                            // file not ending in "###\r\n" gives nodetect.
                            if (smd5 == md5tocontrol) controlRslt = ControlResult.detect;
                            else controlRslt = ControlResult.detecterror;
                        }
                        else controlRslt = ControlResult.nodetect;
                    }
                }
                catch (Exception exp)
                {
                    string msg = exp.Message;
                }
                finally
                {
                }
                return controlRslt;
            }
        }

        /// <summary>
        /// No files stay open between calls, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
