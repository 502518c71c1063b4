/*
 * Wraps SharePoint client object model calls for the Central client: uploading and reading
 * documents, checking them out and in, writing metadata, authenticating, and finding Central child
 * sites. Most public methods open their own ClientContext through GetProxyObject, which picks the
 * context from the authentication object given to the constructor, and dispose it when the call
 * ends. Documents arrive as absolute URLs; each method strips the authentication's ApplicationUrl
 * and combines the rest with a server-relative web URL before addressing the file. Work queued
 * with Load, CheckOut, CheckIn or Update only reaches the server at ExecuteQuery, so the order of
 * those calls decides what is sent together. Status values are mirrored between the "Status",
 * "_Status" and "ows_Status" keys when writing and reading items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.SharePoint.Client;
using AutoMapper;
using System.Net;
using System.Text.RegularExpressions;
using Talberen.Central.Client.Helpers;
using log4net;
using System.Reflection;
using System.Linq;
using Talberen.Central.Client.Common;
using SharepointClient = Microsoft.SharePoint.Client;
using File = Microsoft.SharePoint.Client.File;

namespace Talberen.Central.Client
{
    internal class SharePointProxy
    {
        private const string mCentralList = "CentralList";
        /// <summary>
        /// Supplies ApplicationUrl, UserName and WebServerRelativeUrl, and its runtime type decides
        /// which client context GetProxyObject builds.
        /// </summary>
        private IAuthentication mauthentication;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        public SharePointProxy(IAuthentication authentication)
        {
            mauthentication = authentication;
        }

        /// <summary>
        /// Ensures that folders are created in document library
        /// </summary>
        public void EnsureFolder(string pstrParentFolderPath, int pintDepth, ClientContext ctx)
        {
            Web oWeb = ctx.Web;
            Folder currentFolder = oWeb.GetFolderByServerRelativeUrl(pstrParentFolderPath);
            // Depth limits how many missing ancestors get created, and at 0 the method returns
            // without probing. Called with depth 3 on "/s/lib/a/b/c", it recurses to b (2), a (1)
            // and lib (0). The lib call returns at once, so a is created under lib, then b under
            // a, then c under b. The lib folder itself is assumed to exist.
            if (pintDepth < 1)
            {
                return;
            }

            try
            {
                // Loading the folder is the existence probe: any failure of this ExecuteQuery is
                // taken to mean the folder is missing, whatever the real cause.
                ctx.Load(currentFolder);
                ctx.ExecuteQuery();
            }
            catch (Exception)
            {
                // Trailing slashes are trimmed so the last segment is the folder name. For
                // example, "/s/lib/a/" becomes "/s/lib/a", with name "a" and parent "/s/lib". The
                // path must contain a slash, or Remove below throws ArgumentOutOfRangeException.
                pstrParentFolderPath = pstrParentFolderPath.TrimEnd(new[] { '/' });
                var currentFolderName = Path.GetFileName(pstrParentFolderPath);
                string parentFolderUrl = pstrParentFolderPath.Remove(pstrParentFolderPath.LastIndexOf("/"));
                // The parent is ensured first so that the Add below has an existing folder to go
                // into.
                EnsureFolder(parentFolderUrl, --pintDepth, ctx);

                Folder parentFolder = oWeb.GetFolderByServerRelativeUrl(parentFolderUrl);
                parentFolder.Folders.Add(currentFolderName);
                // Each level is created in its own round trip, from the highest missing ancestor
                // down to the requested folder.
                ctx.ExecuteQuery();
            }
        }

        /// <summary>
        /// Uploads a file into the list with the given id, creating up to three missing parent
        /// folders, checking out an existing file first, then writing matching metadata and doing a
        /// check-in of the requested type.
        /// </summary>
        public void UploadFile(string fileURL, FileStream fileStream, Dictionary<string, object> documentProps, string pstrCheckinType,Guid pguidListID)
        {
            // One context serves the whole upload and is disposed at the end, so every query below
            // shares it.
            using (ClientContext oClientCtx = GetProxyObject())
            {

                Web oWeb = oClientCtx.Web;
                List oDocument = null;
                oDocument = oClientCtx.Web.Lists.GetById(pguidListID);
                SharepointClient.ContentType oItemContentType = null;
                // A single round trip loads the web's server-relative URL and the list's
                // ForceCheckout flag, fields and content types, all of which are read later.
                oClientCtx.Load(oWeb, website => website.ServerRelativeUrl);
                oClientCtx.Load(oDocument, DocList => DocList.ForceCheckout,
                                                     DocList => DocList.Fields,
                                                     DocList => DocList.ContentTypes);
                log.Debug("CENTRAL: entering O365 call ");
                oClientCtx.ExecuteQuery();
                log.Debug("CENTRAL: exiting O365 call ");

                if (documentProps.ContainsKey("ContentType"))
                {
                    // The content type is matched by exact name. If no content type of the list
                    // has that name, First throws InvalidOperationException before any file is
                    // written.
                    oItemContentType = oDocument.ContentTypes.Where(x => x.Name == documentProps["ContentType"].ToString()).First();
                }

                /////////////// Upload document ////////////////////

                string url = fileURL.Replace(mauthentication.ApplicationUrl.ToString(), string.Empty);
                var fileUrl = (CommonFunctions.CombineUrl(oWeb.ServerRelativeUrl, url));

                var newFileUrl = fileUrl;
                // Dropping the last segment gives the destination folder, e.g. ".../Docs/x.docx"
                // becomes ".../Docs".
                newFileUrl = newFileUrl.Remove(newFileUrl.LastIndexOf("/"));
                try
                {
                    Folder destination = oWeb.GetFolderByServerRelativeUrl(newFileUrl);
                    // Loading the folder's properties only checks that the folder exists. Any
                    // failure sends control to EnsureFolder, which creates at most three missing
                    // levels.
                    oClientCtx.Load(destination, x => x.Properties);
                    log.Debug("CENTRAL: entering O365 call ");
                    oClientCtx.ExecuteQuery();
                    log.Debug("CENTRAL: exiting O365 call ");
                }
                catch (Exception)
                {
                    string folderUrl = newFileUrl;
                    EnsureFolder(folderUrl, 3, oClientCtx);
                    oClientCtx.ExecuteQuery();
                }

                ////////////////////////// Checkout the document is has been checked in

                var fields = oDocument.Fields;

                // Starts true and is cleared only when loading the file fails. It later decides
                // both the checkout before writing and the check-in after writing.
                var isFileExist = true;
                File oFile = null;
                try
                {
                    oFile = oWeb.GetFileByServerRelativeUrl(fileUrl);
                    oClientCtx.Load(oFile, x => x.CheckOutType);
                    log.Debug("CENTRAL: entering O365 call ");
                    oClientCtx.ExecuteQuery();
                    log.Debug("CENTRAL: exiting O365 call ");
                }
                catch (Exception)
                {
                    isFileExist = false;

                }
                // Only an existing file that nobody has checked out is checked out here. A file
                // already checked out is left as it is. The CheckOut is queued and sent by the
                // next ExecuteQuery.
                if (isFileExist == true && oFile.CheckOutType == CheckOutType.None)
                {
                    oFile.CheckOut();
                  
                }

                log.Debug("CENTRAL: entering O365 call ");
                // The queued checkout goes to the server before SaveBinaryDirect. SaveBinaryDirect
                // writes the bytes over HTTP outside the query batch, so the file is already
                // checked out when they arrive. The final true allows overwriting.
                oClientCtx.ExecuteQuery();
                File.SaveBinaryDirect(oClientCtx, fileUrl, fileStream, true);
                log.Debug("CENTRAL: exiting O365 call ");


                // The file is fetched again after saving so that the item below belongs to the
                // file just written.
                var uploadedFile = oWeb.GetFileByServerRelativeUrl(fileUrl);

                var item = uploadedFile.ListItemAllFields;
                // Status is copied to "_Status" so that a list field with that static name
                // receives it in the loop below. This changes the caller's dictionary, and Add
                // throws ArgumentException if "_Status" is already present.
                if (documentProps.ContainsKey("Status") && documentProps["Status"] != null)
                {
                    documentProps.Add("_Status", documentProps["Status"]);
                }

                object MetaPropvalue = null;

                // Only keys that equal a field's static name are written; other keys are ignored.
                // ContentType is excluded here and applied through ContentTypeId instead.
                foreach (Field fld in fields)
                {
                    if (documentProps.ContainsKey(fld.StaticName) && !fld.StaticName.Equals("ContentType"))
                    {
                        MetaPropvalue = documentProps[fld.StaticName];
                        // Empty values are skipped so they do not clear existing data, except
                        // QueryTemplatePath, which is written even when empty. A null value is
                        // treated as empty.
                        if ((MetaPropvalue != null && !string.IsNullOrEmpty(MetaPropvalue.ToString())) || fld.StaticName.Equals("QueryTemplatePath"))
                        {
                            item[fld.StaticName] = MetaPropvalue;
                        }
                    }
                }
                if (oItemContentType != null)
                {
                    // Setting ContentTypeId moves the item to the content type matched by name
                    // above.
                    item["ContentTypeId"] = oItemContentType.Id.ToString();
                }
                item.Update();

                // The metadata update and this check-in go to the server in the next
                // ExecuteQuery.
                if (isFileExist || oDocument.ForceCheckout)
                {
                    // The file is checked in when it existed before, or when the library forces
                    // checkout, since a new upload then lands checked out. The check-in type comes
                    // from GetCheckInType.
                    uploadedFile.CheckIn("nothing", GetCheckInType(pstrCheckinType));
                }
                log.Debug("CENTRAL: entering O365 call ");
                oClientCtx.ExecuteQuery();
                log.Debug("CENTRAL: entering O365 call ");
            }

        }
        /// <summary>
        /// Writes a stream to a URL with no metadata, checkout or check-in steps. The list is
        /// resolved by title when the id is Guid.Empty and by id otherwise, and one round trip
        /// loads it along with the web's server-relative URL.
        /// </summary>
        public void UploadFile(Stream zipdocument, Guid pguidListId, string pstrListTitle, string fileUrl)
        {
            using (ClientContext oClientCtx = GetProxyObject())
            {

                List oList = null;
                Web oWeb = oClientCtx.Web;
                if (pguidListId.Equals(Guid.Empty))
                {
                    oList = oClientCtx.Web.Lists.GetByTitle(pstrListTitle);
                }
                else
                {
                    oList = oClientCtx.Web.Lists.GetById(pguidListId);
                }
                oClientCtx.Load(oWeb, website => website.ServerRelativeUrl);
                oClientCtx.Load(oList, DocList => DocList.ForceCheckout);
                oClientCtx.ExecuteQuery();

                // Upload document
                var url = fileUrl.Replace(mauthentication.ApplicationUrl.ToString(), string.Empty);
                var serverRelativeFileUrl = (CommonFunctions.CombineUrl(oWeb.ServerRelativeUrl, url));
                // The whole input is read into a byte array and wrapped in a new MemoryStream, so
                // SaveBinaryDirect is handed a fresh stream positioned at 0.
                byte[] arr = CommonFunctions.ReadToEnd(zipdocument);
                using (var newStream = new MemoryStream(arr))
                {
                    File.SaveBinaryDirect(oClientCtx, serverRelativeFileUrl, newStream, true);
                }
                oClientCtx.ExecuteQuery();
            }

        }
        /// <summary>
        /// Returns a document's contents as a stream. How the bytes are fetched depends on the
        /// authentication type.
        /// </summary>
        public Stream GetFile(string documentUrl)
        {
            using (var ctx = GetProxyObject())
            {

                Web oWeb = ctx.Web;
                ctx.Load(oWeb, website => website.ServerRelativeUrl);
                ctx.ExecuteQuery();
                // ApplicationUrl is used as a case-insensitive regular expression pattern, so its
                // prefix is removed whatever its case. Characters such as "." in it act as regex
                // wildcards.
                Regex regex = new Regex(mauthentication.ApplicationUrl.ToString(), RegexOptions.IgnoreCase);

                var siteRelativeUrl = regex.Replace(documentUrl, string.Empty);
                var fileUrl = (CommonFunctions.CombineUrl(oWeb.ServerRelativeUrl, siteRelativeUrl));

                if (mauthentication is WindowsAuthentication)
                {
                    // With Windows authentication the file is opened over HTTP with
                    // OpenBinaryDirect, and the response stream is returned directly.
                    var fileinfo = File.OpenBinaryDirect(ctx, fileUrl);
                    return fileinfo.Stream;
                }
                else
                {
                    var fileinfo = oWeb.GetFileByServerRelativeUrl(fileUrl);
                    ctx.Load(fileinfo);
                    
                    ClientResult<System.IO.Stream> fileStream = fileinfo.OpenBinaryStream();
                    ctx.ExecuteQuery();
                    // For the other authentication types, OpenBinaryStream's result is available
                    // only after ExecuteQuery. It is copied into memory before the using block
                    // disposes the context.
                    return ReadFully(fileStream.Value);
                }
            }
        }
        /// <summary>
        /// Copies the input in 16 KB chunks until Read returns 0, then returns a MemoryStream over
        /// the copy, positioned at 0. For example, a 40 KB input is read as 16, 16 and 8 KB.
        /// </summary>
        private Stream ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return new MemoryStream(ms.ToArray());
            }
        }
        /// <summary>
        /// Opens the file named by the item's FileRef value over HTTP. FileRef must already be
        /// present in item.FieldValues, otherwise the indexer throws KeyNotFoundException.
        /// </summary>
        public FileInformation GetFile(ListItem item)
        {
            using (var ctx = GetProxyObject())//get context of SP
            {

                Web oWeb = ctx.Web;
                ctx.Load(oWeb,website => website.ServerRelativeUrl);
                ctx.ExecuteQuery();
               
                String filePath = item.FieldValues["FileRef"].ToString();

                return File.OpenBinaryDirect(ctx, filePath);
            }
        }
      
        /// <summary>
        /// Looks up a document by its FileId in the list whose id is passed first. It returns null
        /// when nothing matches or the matched file does not exist, and otherwise returns the
        /// file's item with Status keys mirrored and person fields turned into login names.
        /// </summary>
        public ListItem GetListItem(Guid documentLibTitle, Guid FileId) // GetListItem by GUid
        {
            using (var ctx = GetProxyObject())
            {

                Web oWeb = ctx.Web;
                ListItem RecordItem = null;
                ctx.Load(oWeb, website => website.ServerRelativeUrl);
                log.Debug("CENTRAL: entering O365 call ");
                ctx.ExecuteQuery();
                log.Debug("CENTRAL: exiting O365 call ");
                List oHostList = ctx.Web.Lists.GetById(documentLibTitle);
                log.Debug("CENTRAL: entering O365 call ");
                ctx.ExecuteQuery();
                log.Debug("CENTRAL: exiting O365 call ");

                CamlQuery camlQuery = new CamlQuery();
                // RecursiveAll makes the query search every folder of the list, not just the root.
                // The Guid is inserted in its default hyphenated format.
                camlQuery.ViewXml = "<View Scope='RecursiveAll'>" +
                                                    "<Query>" +
                                                        "<Where>" +
                                                            "<Eq>" +
                                                                "<FieldRef Name='FileId' />" +
                                                                "<Value Type='Guid'>" + FileId + "</Value>" +
                                                            "</Eq>" +
                                                        "</Where>" +
                                                    "</Query>" +
                                                "</View>";
                ListItemCollection documents = oHostList.GetItems(camlQuery);

                ctx.Load(oHostList);
                ctx.Load(documents);
                ctx.ExecuteQuery();

                if (documents != null && documents.Count > 0) // To check item is in record library or doesn't exist
                {


                    // Only the first match is used if several items match.
                    var file = documents[0].File;
                    ctx.Load(file, oFile => oFile.Exists, oFile => oFile.ListItemAllFields);
                    ctx.ExecuteQuery();
                    if (file.Exists == false) //returns null if item is not exist
                    {
                        return null;
                    }
                    // The content type is loaded so that callers can read it from the returned
                    // item.
                    ctx.Load(file.ListItemAllFields.ContentType);
                    ctx.ExecuteQuery();



                    RecordItem = file.ListItemAllFields;
                }
                // "_Status" is copied to "Status" only when Status is missing, and Status to
                // "ows_Status" only when that key is missing; existing keys are never overwritten.
                // For example, an item with only _Status = "Draft" ends up with all three keys
                // holding "Draft".
                if (RecordItem != null && RecordItem.FieldValues != null && RecordItem.FieldValues.ContainsKey("_Status") && RecordItem.FieldValues["_Status"] != null && !RecordItem.FieldValues.ContainsKey("Status"))
                {
                    RecordItem.FieldValues.Add("Status", RecordItem.FieldValues["_Status"]);
                }
                if (RecordItem != null && RecordItem.FieldValues != null && RecordItem.FieldValues.ContainsKey("Status") && RecordItem.FieldValues["Status"] != null && !RecordItem.FieldValues.ContainsKey("ows_Status"))
                {
                    RecordItem.FieldValues.Add("ows_Status", RecordItem.FieldValues["Status"]);
                }
                if (RecordItem != null && RecordItem.FieldValues != null && RecordItem.FieldValues.ContainsKey("Runner") && RecordItem.FieldValues["Runner"] != null)
                {
                    // The person value's LookupValue is passed to EnsureUser, and the field is
                    // replaced by that user's login name. Callers therefore get a string here, not
                    // a FieldUserValue. This costs one round trip per person field.
                    var runnerWithDomain = ((FieldUserValue)RecordItem.FieldValues["Runner"]).LookupValue;
                    var runnerUser = ctx.Web.EnsureUser(runnerWithDomain);
                    ctx.Load(runnerUser, runner => runner.LoginName);
                    ctx.ExecuteQuery();
                    RecordItem.FieldValues["Runner"] = runnerUser.LoginName;
                }
                if (RecordItem != null && RecordItem.FieldValues != null && RecordItem.FieldValues.ContainsKey("Reviewer") && RecordItem.FieldValues["Reviewer"] != null)
                {
                    // Same conversion as for Runner, in its own round trip.
                    var reviewerWithDomain = ((FieldUserValue)RecordItem.FieldValues["Reviewer"]).LookupValue;
                    var reviewerUser = ctx.Web.EnsureUser(reviewerWithDomain);
                    ctx.Load(reviewerUser, reviewer => reviewer.LoginName);
                    ctx.ExecuteQuery();
                    RecordItem.FieldValues["Reviewer"] = reviewerUser.LoginName;
                }
                return RecordItem;
            }
        }
        public ListItem GetListItem(string documentUrl)
        {
            using (var ctx = GetProxyObject())
            {
                ListItem item = null;

                Web oWeb = ctx.Web;

                Regex regex = new Regex(mauthentication.ApplicationUrl.ToString(), RegexOptions.IgnoreCase);

                var siteRelativeUrl = regex.Replace(documentUrl, string.Empty);
                // Uses WebServerRelativeUrl from the authentication object instead of loading the
                // web's URL, which saves a round trip compared with the other methods.
                var fileUrl = (CommonFunctions.CombineUrl(mauthentication.WebServerRelativeUrl, siteRelativeUrl));


                var file = oWeb.GetFileByServerRelativeUrl(fileUrl);
                ctx.Load(file, oFile => oFile.Exists, oFile => oFile.ListItemAllFields);
                ctx.ExecuteQuery();
                // For a missing file, GetFile is called only to see which error the server
                // returns. A 401 gives a placeholder item whose only field is AccessDenied = true,
                // and any other exception gives null. If GetFile does not throw, its stream is
                // discarded and control continues below.
                if (file.Exists == false)
                {
                    try
                    {
                        GetFile(documentUrl);
                    }
                    catch (WebException webException)
                    {
                        var response = webException.Response as HttpWebResponse;
                        if (response != null && response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            // The placeholder is not bound to any server object; it only carries
                            // the AccessDenied flag for the caller.
                            item = new ListItem(ctx, null);
                                item.FieldValues.Add("AccessDenied", true);
                                return item;
                         }
                        return null;
                    }
                    catch
                    {
                        return null;
                    }
                }
                else
                {
                    // The content type is loaded only when the file exists.
                    ctx.Load(file.ListItemAllFields.ContentType);
                    ctx.ExecuteQuery();
                }



                item = file.ListItemAllFields;
                // Person fields are converted in the same way as in the Guid overload.
                if (item != null && item.FieldValues != null && item.FieldValues.ContainsKey("Runner") && item.FieldValues["Runner"] != null)
                {
                    var runnerWithDomain = ((FieldUserValue)item.FieldValues["Runner"]).LookupValue;
                    var runnerUser = ctx.Web.EnsureUser(runnerWithDomain);
                    ctx.Load(runnerUser, runner => runner.LoginName);
                ctx.ExecuteQuery();
                    item.FieldValues["Runner"] = runnerUser.LoginName;


                }
                if (item != null && item.FieldValues != null && item.FieldValues.ContainsKey("Reviewer") && item.FieldValues["Reviewer"] != null)
                {
                    var reviewerWithDomain = ((FieldUserValue)item.FieldValues["Reviewer"]).LookupValue;
                    var reviewerUser = ctx.Web.EnsureUser(reviewerWithDomain);
                    ctx.Load(reviewerUser, reviewer => reviewer.LoginName);
                ctx.ExecuteQuery();

                    item.FieldValues["Reviewer"] = reviewerUser.LoginName;
                }
                // Same Status mirroring as the Guid overload: keys are added only when missing.
                if (item != null && item.FieldValues != null && item.FieldValues.ContainsKey("_Status") && item.FieldValues["_Status"] != null && !item.FieldValues.ContainsKey("Status"))
                {
                    item.FieldValues.Add("Status", item.FieldValues["_Status"]);
                }
                if (item != null && item.FieldValues != null && item.FieldValues.ContainsKey("Status") && item.FieldValues["Status"] != null && !item.FieldValues.ContainsKey("ows_Status"))
                {
                    item.FieldValues.Add("ows_Status", item.FieldValues["Status"]);
                }

                return item;
            }
        }

        /// <summary>
        /// Chooses the context by exact runtime type. A subclass or any other IAuthentication
        /// implementation yields null, and callers then fail at their first use of the context.
        /// </summary>
        private ClientContext GetProxyObject()
        {
            ClientContext context = null;
            Type type = mauthentication.GetType();
            if (type == typeof(WindowsAuthentication))
            {
                context = ((WindowsAuthentication)mauthentication).GetClientContext();
            }
            else if (type == typeof(FormsAuthentication))
            {
                context = ((FormsAuthentication)mauthentication).GetClientContext();
            }
            else if (type == typeof(ClaimsAuthentication))
            {
                context = ((ClaimsAuthentication)mauthentication).GetClientContext();
            }
            else if (type == typeof(TokenAuthentication))
            {
                context = ((TokenAuthentication)mauthentication).GetClientContext();
            }
            return context;
        }

        public void CheckoutDocument(string documentUrl)
        {
            try
            {
                string DocumentUrl = documentUrl.ToString();
                log.Debug("CENTRAL: Mark a document as checked-out by the user Started Parameter documentUrl: " + documentUrl);
                using (var ContextSP = GetProxyObject())
                {
                    Web oWeb = ContextSP.Web;
                    ContextSP.Load(oWeb, website => website.ServerRelativeUrl);
                    ContextSP.ExecuteQuery();

                    string url = DocumentUrl.Replace(mauthentication.ApplicationUrl.ToString(), string.Empty);
                    var fileurl = (CommonFunctions.CombineUrl(oWeb.ServerRelativeUrl, url));
                    // The file is not loaded first. A missing file surfaces as an exception from
                    // the ExecuteQuery below, which is logged and rethrown.
                    var File = oWeb.GetFileByServerRelativeUrl(fileurl);
                    File.CheckOut();
                    log.Debug("CENTRAL: entering O365 call ");
                    ContextSP.ExecuteQuery();
                    log.Debug("CENTRAL: exiting O365 call ");
                    log.Debug("CENTRAL: Mark a document as checked-out by the user Success");
                }
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL :" + ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Checks in the document with an empty comment. The type text is turned into a CheckinType
        /// by GetCheckInType, so non-numeric text throws FormatException, which is logged and
        /// rethrown.
        /// </summary>
        public void CheckInDocument(string documentUrl, string comment, string checkinType)
        {
            try
            {
                log.Debug("CENTRAL: Mark a document as checked-in by the user Started Parameter documentUrl: " + documentUrl + ", comment: " + comment + ", checkinType: " + checkinType);
                using (var ContextSP = GetProxyObject())
                {
                    Web oWeb = ContextSP.Web;
                    ContextSP.Load(oWeb, website => website.ServerRelativeUrl);
                    log.Debug("CENTRAL: entering O365 call ");
                    ContextSP.ExecuteQuery();
                    log.Debug("CENTRAL: exiting O365 call ");
                    string url = documentUrl.Replace(mauthentication.ApplicationUrl.ToString(), string.Empty);
                    var fileurl = (CommonFunctions.CombineUrl(oWeb.ServerRelativeUrl, url));
                    var File = oWeb.GetFileByServerRelativeUrl(fileurl);
                    var sharePointCheckinType = GetCheckInType(checkinType);
                    File.CheckIn(string.Empty, sharePointCheckinType);

                    log.Debug("CENTRAL: entering O365 call ");
                    ContextSP.ExecuteQuery();
                    log.Debug("CENTRAL: exiting O365 call ");
                }
                log.Debug("CENTRAL: Mark a document as checked-in by the user Success");
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL :" + ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Maps "1" to major, "2" to minor and "3" to overwrite check-in. Any other number,
        /// including 0 from a null string, falls to the major default. Non-numeric text throws
        /// FormatException, and values beyond Int32 throw OverflowException.
        /// </summary>
        private CheckinType GetCheckInType(string pstrCheckInType)
        {
            var checkInType = Convert.ToInt32(pstrCheckInType);
            CheckinType shpCheckinType = CheckinType.MajorCheckIn;
            switch (checkInType)
            {
                case 1:
                    shpCheckinType = CheckinType.MajorCheckIn;
                    break;
                case 2:
                    shpCheckinType = CheckinType.MinorCheckIn;
                    break;
                case 3:
                    shpCheckinType = CheckinType.OverwriteCheckIn;
                    break;
                default:
                    break;
            }
            return shpCheckinType;
        }

        /// <summary>
        /// Writes the stream over the file at the resolved URL with overwrite allowed. There is no
        /// checkout, check-in or metadata step.
        /// </summary>
        public void SaveDocument(string fileURL, FileStream fileStream, Dictionary<string, object> documentProps, string pstrCheckinType, Guid pguidListID)
        {
            using (ClientContext oClientCtx = GetProxyObject())
            {

                Web oWeb = oClientCtx.Web;
                List oDocument = null;
                oDocument = oClientCtx.Web.Lists.GetById(pguidListID);
                oClientCtx.Load(oWeb, website => website.ServerRelativeUrl);
                oClientCtx.Load(oDocument, DocList => DocList.ForceCheckout);
                oClientCtx.ExecuteQuery();

                /////////////// Upload document ////////////////////

                string url = fileURL.Replace(mauthentication.ApplicationUrl.ToString(), string.Empty);
                var fileUrl = (CommonFunctions.CombineUrl(oWeb.ServerRelativeUrl, url));

                File.SaveBinaryDirect(oClientCtx, fileUrl, fileStream, true);

                oClientCtx.ExecuteQuery();

            }

        }

        /// <summary>
        /// One round trip loads the web's id, language and server-relative URL, together with the
        /// current user's title and login name. Bad credentials throw from this ExecuteQuery, so
        /// IsAuthenticated is set only after the server has answered.
        /// </summary>
        public ServiceContext Authticate()
        {
            Web web = null;
            ServiceContext context = new ServiceContext();
            using (var ContextSP = GetProxyObject())
            {
                web = ContextSP.Web;
                ContextSP.Load(web, CWeb => CWeb.Id, CWeb => CWeb.Language, CWeb => CWeb.ServerRelativeUrl);
                ContextSP.Load(web.CurrentUser, CUser => CUser.Title, CUser => CUser.LoginName);
                log.Debug("CENTRAL: entering O365 call ");
                ContextSP.ExecuteQuery();
                log.Debug("CENTRAL: exiting O365 call ");
            }
           
            // The values loaded above stay readable after the context is disposed. They are
            // combined with the authentication's URL and user name.
            context.SiteUrl =  mauthentication.ApplicationUrl;
            context.SetUserEnteredName(mauthentication.UserName);
            context.SetuserLoginName((web.CurrentUser.LoginName));
            context.IsAuthenticated = true;
            context.SiteId = web.Id;
            context.SiteLang = web.Language;

            context.SetWebServerRelativeUrl(web.ServerRelativeUrl);

            return context;
        }

        public void SetDocumentMetaInfo(string documentUrl, Dictionary<string, object> documentProps)
        {
            try
            {
                log.Debug("CENTRAL: Save metadata associated with a document as a list of name/value pairs Started ");
                using (var ContextSP = GetProxyObject())
                {
                    Web oWeb = ContextSP.Web;
                    ContextSP.Load(oWeb, website => website.ServerRelativeUrl);
                    ContextSP.ExecuteQuery();

                    string url = documentUrl.Replace(mauthentication.ApplicationUrl.ToString(), string.Empty);
                    var fileurl = (CommonFunctions.CombineUrl(oWeb.ServerRelativeUrl, url));
                    var File = oWeb.GetFileByServerRelativeUrl(fileurl);
                    var item = File.ListItemAllFields;
                    // The parent list id is loaded so that GetFieldsInLibrary can fetch that
                    // list's fields.
                    ContextSP.Load(item, ListItems => ListItems.ParentList.Id);
                    ContextSP.ExecuteQuery();

                    // The fields come from a separate context; only their StaticName is read here.
                    var fields = GetFieldsInLibrary(string.Empty, item.ParentList.Id);

                    object MetaPropvalue = null;

                    foreach (Field fld in fields)
                    {
                        if (documentProps.ContainsKey(fld.StaticName) && !fld.StaticName.Equals("ContentType"))
                        {
                            MetaPropvalue = documentProps[fld.StaticName];
                            // Unlike UploadFile, a null value is not checked, so ToString throws
                            // NullReferenceException, which is logged and rethrown. Empty strings
                            // are skipped, and QueryTemplatePath gets no exception to that rule.
                            if (!string.IsNullOrEmpty(MetaPropvalue.ToString()))
                            {
                                item[fld.StaticName] = MetaPropvalue;
                            }
                        }
                    }
                    item.Update();
                    ContextSP.ExecuteQuery();
                }

                log.Debug("CENTRAL: Save metadata associated with a document as a list of name/value pairs Success");
            }
            catch (Exception ex)
            {
                log.Error("CENTRAL :" + ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Resolves the list by title when the id is Guid.Empty and by id otherwise, then loads its
        /// fields in a second round trip. The returned collection is read after its context is
        /// disposed, so callers can use only properties already loaded.
        /// </summary>
        private FieldCollection GetFieldsInLibrary(string pstrListTitle, Guid pguidListID)
        {
            FieldCollection fields = null;
            using (var ContextSP = GetProxyObject())
            {
                List list = null;
                if (pguidListID.Equals(Guid.Empty))
                {
                    list = ContextSP.Web.Lists.GetByTitle(pstrListTitle);
                }
                else
                {
                    list = ContextSP.Web.Lists.GetById(pguidListID);
                }
                ContextSP.Load(list);
                ContextSP.ExecuteQuery();

               fields =  list.Fields;
                ContextSP.Load(fields);
                ContextSP.ExecuteQuery();
            }
            return fields;
            
        }
        /// <summary>
        /// Address of the app web that serves a host web: the host web's property
        /// "centralapplicationurl" when set, else the host web itself.
        /// </summary>
        public string GetAppWebFullUrlFromHostUrl(string hostUrl)
        {
            using (var ContextSP = GetProxyObject())
            {
                var web = ContextSP.Web;
                ContextSP.Load(web, website => website.AllProperties);
                ContextSP.ExecuteQuery();
                object appWebUrl;
                if (web.AllProperties.FieldValues.TryGetValue("centralapplicationurl", out appWebUrl) && !string.IsNullOrEmpty(Convert.ToString(appWebUrl)))
                {
                    return Convert.ToString(appWebUrl).TrimEnd('/');
                }
                return hostUrl.TrimEnd('/');
            }
        }

        /// <summary>
        /// Address of the site that hosts the Central web services (_vti_bin/Talberen.Central/...).
        /// </summary>
        public string GetCentralApplicationUrl()
        {
            return GetAppWebFullUrlFromHostUrl(mauthentication.ApplicationUrl.ToString());
        }

        /// <summary>
        /// The lists of the web with what a document library shows: title, id, root folder and
        /// content types.
        /// </summary>
        public ListCollection GetDocumentLibararies(Pagination pagination)
        {
            // One round trip loads the web's lists with their default properties before the
            // context is disposed.
            using (var ContextSP = GetProxyObject())
            {
                ListCollection lists = ContextSP.Web.Lists;
                ContextSP.Load(lists);
                ContextSP.ExecuteQuery();
                return lists;
            }
        }

        /// <summary>
        /// Central sites for app-model sign-ins, where the sign-in reaches the site itself: the
        /// same child-site lookup as GetAllSites.
        /// </summary>
        public IEnumerable<string> GetAllSitesApp(string url)
        {
            return GetAllSites(url);
        }

        #region PageRedirection
        public IEnumerable<string> GetAllSites(string url)
        {
            var doclist = new List<string>();
            try
            {
                using (var ContextSP = GetProxyObject())
                {
                    var web = ContextSP.Web;
                    ContextSP.Load(web,
                     website => website.Webs,
                     website => website.AllProperties,
                     website => website.ServerRelativeUrl);
                    ContextSP.ExecuteQuery();

                    // Only direct child webs are examined, each in its own round trip. A child is
                    // kept when its property bag contains "centralsiteversion".
                    foreach (var childSite in web.Webs)
                    {
                        {
                            ContextSP.Load(childSite, x => x.AllProperties);
                            ContextSP.ExecuteQuery();
                            if (childSite.AllProperties.FieldValues.ContainsKey("centralsiteversion"))
                            {
                                string clientSiteUrl = mauthentication.ApplicationUrl.ToString();
                                clientSiteUrl = clientSiteUrl.ToLowerInvariant();
                                string siteCollectionUrl = clientSiteUrl;

                                if (!web.ServerRelativeUrl.Equals("/"))
                                {
                                    var serverRelativeUrl = web.ServerRelativeUrl.ToLowerInvariant();
                                    siteCollectionUrl = clientSiteUrl.Replace(serverRelativeUrl, string.Empty);
                                }
                                var childSiteUrl = CommonFunctions.CombineUrl(siteCollectionUrl, childSite.ServerRelativeUrl);
                                doclist.Add(childSiteUrl);
                            }
                        }
                    }
                    // Empty when no child web carries the property.
                    return doclist;                    
                }
            }
           
            catch (Exception ex)
            {
                log.Error("CENTRAL :" + ex.Message, ex);
                throw ex;
            }

        }
        /// <summary>
        /// Sends one query for the web's child webs, property bag and server-relative URL; nothing
        /// from it is returned.
        /// </summary>
        public void GetItems(string documentLibUrl)
        {
            using (ClientContext clientContext = GetProxyObject())
            {
                SharepointClient.Web oWeb = clientContext.Web;
                clientContext.Load(oWeb,
                 website => website.Webs,
                 website => website.AllProperties,
                 website => website.ServerRelativeUrl);

               
                log.Debug("CENTRAL: entering O365 call ");
                clientContext.ExecuteQuery();
                log.Debug("CENTRAL: Exiting O365 call ");
            }
        }

        #endregion
    }
}
