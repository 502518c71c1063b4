/*
 * Saves the details of a failed data file upload into one XML file in the roaming application data
 * folder and replays them later through TxDataFileDoc.UploadDocAfterRun. WriteXml takes the values
 * set on the instance's properties and replaces any entry for the same local file, user and site.
 * UploadCachedFile reads that entry back, starts at most one background task per local path, and
 * removes the entry only when the upload returns without an exception. A static dictionary of
 * running tasks also serves as the lock for each read-modify-write of the cache file, so every
 * instance shares it. When a task ends, the Refresh event is posted to the synchronization context
 * captured at construction.
 */
namespace Talberen.Client.Central.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using log4net;
    using Talberen.Client.Central.Components;

    /// <summary>
    /// Local cache of data files whose upload after a run failed, one FILEDETAIL element per
    /// file (user, site, local file, destination and the metadata to send), kept in the user's
    /// application data. UploadCachedFile sends one again the way the run did.
    /// </summary>
    public class CachedDataFileUpload
    {
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One file per Windows user profile; entries of several users and sites can sit in it side
        /// by side and are told apart by FindDetail.
        /// </summary>
        private static readonly string CacheFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalbeRen", "ShuttleCentralFiles_CachedFileDetails.Xml");

        /// <summary>
        /// Static and case-insensitive, so two instances, or two paths that differ only in case,
        /// share one entry and therefore one upload.
        /// </summary>
        private static readonly Dictionary<string, Task> _scheduledTasks = new Dictionary<string, Task>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Captured when the instance is created; on a UI thread this is the form's context, so
        /// Refresh handlers can safely touch controls.
        /// </summary>
        private readonly SynchronizationContext _context = SynchronizationContext.Current;

        public delegate void RefreshGrid();

        /// <summary>
        /// Raised, on the creating thread, when a cached file was sent again
        /// </summary>
        public event RefreshGrid Refresh;

        /// <summary>
        /// Plain strings written into the cache exactly as they are set.
        /// </summary>
        public string AutoPost { get; set; }
        public string Comments { get; set; }
        public string ContentTypeName { get; set; }
        public string DataReviewProcess { get; set; }
        public string FileDestination { get; set; }
        public string LocalDataFileName { get; set; }
        public string Reviewer { get; set; }
        public string Runner { get; set; }
        public string RunOnErrorTxrName { get; set; }
        public string RunReason { get; set; }
        public string SAPClient { get; set; }
        public string SAPSystemID { get; set; }
        public string SheetName { get; set; }
        public string ShuttleFilePath { get; set; }
        public string ShuttleFileVersion { get; set; }
        public string Status { get; set; }
        public string SupportingDocuments { get; set; }
        public string SupportingDoucmentList { get; set; }
        public string SystemPost { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The cache as last read, null when there is none
        /// </summary>
        public XDocument FileDocument { get; private set; }

        /// <summary>
        /// Uploads in progress, by local file
        /// </summary>
        public Dictionary<string, Task> ScheduledTasks
        {
            get { return _scheduledTasks; }
        }

        public void ReadXml()
        {
            // Reloads from disk on every call, so changes saved by other instances are seen.
            FileDocument = File.Exists(CacheFilePath) ? XDocument.Load(CacheFilePath) : null;
        }

        /// <summary>
        /// Adds this file, for the current user and site, to the cache, in place of an earlier
        /// entry of the same local file
        /// </summary>
        public void WriteXml()
        {
            // Reading, editing and saving happen under the shared lock, so a RemoveDetail running
            // on a task thread cannot save over this change with a copy it read earlier.
            lock (_scheduledTasks)
            {
                ReadXml();
                // When there is no cache yet, a new document gets the root element that FindDetail
                // and Root.Add rely on.
                XDocument objDocument = FileDocument ?? new XDocument(new XElement(Constants.CachedFileDetail.CachedFileDetailNode));
                // Matching entries are removed first, which keeps one entry per local file, user
                // and site: writing the same file twice leaves only the second set of details.
                FindDetail(objDocument, LocalDataFileName).ToList().ForEach(x => x.Remove());
                objDocument.Root.Add(new XElement(Constants.CachedFileDetail.FileDetail,
                    new XElement(Constants.CachedFileDetail.User, CentralController.Instance.objLoginDetails.UserName),
                    new XElement(Constants.CachedFileDetail.Site, CentralController.Instance.SiteURL),
                    new XElement(Constants.CachedFileDetail.LocalDataFileName, LocalDataFileName),
                    new XElement(Constants.CachedFileDetail.FileDestination, FileDestination),
                    new XElement(Constants.CachedFileDetail.Title, Title),
                    new XElement(Constants.CachedFileDetail.Reviewer, Reviewer),
                    new XElement(Constants.CachedFileDetail.Comments, Comments),
                    new XElement(Constants.CachedFileDetail.SupportingDocList, SupportingDoucmentList),
                    new XElement(Constants.CachedFileDetail.SupportingDocs, SupportingDocuments),
                    new XElement(Constants.CachedFileDetail.RunOnErrorTxr, RunOnErrorTxrName),
                    new XElement(Constants.CachedFileDetail.ShuttleFilePath, ShuttleFilePath),
                    new XElement(Constants.CachedFileDetail.ShuttleVersion, ShuttleFileVersion),
                    new XElement(Constants.CachedFileDetail.ContentType, ContentTypeName),
                    new XElement(Constants.CachedFileDetail.RunReason, RunReason),
                    new XElement(Constants.CachedFileDetail.Runner, Runner),
                    new XElement(Constants.CachedFileDetail.Autopost, AutoPost),
                    new XElement(Constants.CachedFileDetail.SapSystemId, SAPSystemID),
                    new XElement(Constants.CachedFileDetail.SapClient, SAPClient),
                    new XElement(Constants.CachedFileDetail.SheetName, SheetName),
                    new XElement(Constants.CachedFileDetail.SystemPost, SystemPost),
                    new XElement(Constants.CachedFileDetail.Status, Status),
                    new XElement(Constants.CachedFileDetail.DataReviewProcess, DataReviewProcess)));
                // CreateDirectory does nothing when the folder exists and creates it on first use,
                // because Save does not create folders.
                Directory.CreateDirectory(Path.GetDirectoryName(CacheFilePath));
                objDocument.Save(CacheFilePath);
                FileDocument = objDocument;
            }
        }

        /// <summary>
        /// Sends the cached file again in the background (check-out, save, metadata, check-in).
        /// It leaves the cache when that succeeds; a failure caches it again.
        /// </summary>
        public void UploadCachedFile(string pstrLocalPath)
        {
            // Reads the file fresh instead of relying on FileDocument, which may be stale.
            ReadXml();
            XElement objDetail = FileDocument == null ? null : FindDetail(FileDocument, pstrLocalPath).FirstOrDefault();
            if (objDetail == null)
                return;
            // A missing element yields an empty string, so entries written with fewer elements
            // still load.
            Func<string, string> value = x => (string)objDetail.Element(x) ?? string.Empty;
            // The cached strings are copied back unchanged; the two flags compare ordinally with
            // bool.TrueString, so "True" gives true while "true" or an empty value gives false.
            TxDataFileDoc objDataFile = new TxDataFileDoc
            {
                FileLocalPath = pstrLocalPath,
                FileDestination = value(Constants.CachedFileDetail.FileDestination),
                Title = value(Constants.CachedFileDetail.Title),
                Reviewer = value(Constants.CachedFileDetail.Reviewer),
                Comments = value(Constants.CachedFileDetail.Comments),
                SupportingDocumentsList = value(Constants.CachedFileDetail.SupportingDocList),
                SupportingDocuments = value(Constants.CachedFileDetail.SupportingDocs),
                RunOnErrorTxrName = value(Constants.CachedFileDetail.RunOnErrorTxr),
                ShuttleFilePath = value(Constants.CachedFileDetail.ShuttleFilePath),
                ShuttleFileVersion = value(Constants.CachedFileDetail.ShuttleVersion),
                ContentType = value(Constants.CachedFileDetail.ContentType),
                RunReason = value(Constants.CachedFileDetail.RunReason),
                Runner = value(Constants.CachedFileDetail.Runner),
                AutoPost = value(Constants.CachedFileDetail.Autopost) == bool.TrueString,
                SAPSystemID = value(Constants.CachedFileDetail.SapSystemId),
                SAPClient = value(Constants.CachedFileDetail.SapClient),
                SheetName = value(Constants.CachedFileDetail.SheetName),
                SystemPost = value(Constants.CachedFileDetail.SystemPost) == bool.TrueString,
                DataReviewProcess = value(Constants.CachedFileDetail.DataReviewProcess),
                Status = value(Constants.CachedFileDetail.Status)
            };
            // The check and the insert share one lock, so two calls for the same path start only
            // one task; a second call returns while the first is still running.
            lock (_scheduledTasks)
            {
                if (_scheduledTasks.ContainsKey(pstrLocalPath))
                    return;
                // The task's finally block takes this same lock, so it cannot remove the
                // dictionary entry before this assignment has stored it, even if the upload fails
                // at once.
                _scheduledTasks[pstrLocalPath] = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        objDataFile.UploadDocAfterRun();
                        // Reached only when the upload returned normally; after an exception the
                        // entry stays in the cache for a later retry.
                        RemoveDetail(pstrLocalPath);
                    }
                    catch (Exception ex)
                    {
                        objLog.Error("CENTRAL :" + ex.Message, ex);
                    }
                    finally
                    {
                        // Removed in finally so that the path can be scheduled again after either
                        // success or failure.
                        lock (_scheduledTasks)
                            _scheduledTasks.Remove(pstrLocalPath);
                        // Raised in both cases, so the grid shows the entry either gone or still
                        // cached.
                        OnRefresh();
                    }
                });
            }
        }

        private void RemoveDetail(string pstrLocalPath)
        {
            lock (_scheduledTasks)
            {
                // Re-read under the lock so that entries written since the last read are kept when
                // the file is saved.
                ReadXml();
                FindDetail(FileDocument, pstrLocalPath).ToList().ForEach(x => x.Remove());
                FileDocument.Save(CacheFilePath);
            }
        }

        private void OnRefresh()
        {
            // Copied into a local so that an unsubscribe between the null check and the call
            // cannot leave a null delegate.
            RefreshGrid objRefresh = Refresh;
            if (objRefresh == null)
                return;
            // Post queues the handlers on the captured context and returns at once; without a
            // context, the handlers run on the task's thread.
            if (_context != null)
                _context.Post(x => objRefresh(), null);
            else
                objRefresh();
        }

        private static IEnumerable<XElement> FindDetail(XDocument pobjDocument, string pstrLocalPath)
        {
            // All three fields compare case-insensitively, so C:\Data\a.xlsx and c:\data\A.XLSX
            // for the same user and site count as one entry; an entry of another user or site is
            // never matched.
            return pobjDocument.Root.Elements(Constants.CachedFileDetail.FileDetail).Where(x =>
                string.Equals((string)x.Element(Constants.CachedFileDetail.LocalDataFileName), pstrLocalPath, StringComparison.InvariantCultureIgnoreCase) &&
                string.Equals((string)x.Element(Constants.CachedFileDetail.User), CentralController.Instance.objLoginDetails.UserName, StringComparison.InvariantCultureIgnoreCase) &&
                string.Equals((string)x.Element(Constants.CachedFileDetail.Site), CentralController.Instance.SiteURL, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
