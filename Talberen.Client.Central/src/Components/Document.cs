/*
 * Defines the abstract base class for documents in the Central client. Each instance gets a fresh
 * GUID and its own DocLib, and derived types override Publish, Open, UploadDoc,
 * UploadDoconOffice365, GetGrantedAction and CanExecuteAction; apart from the abstract Publish,
 * the base versions do nothing or return false or 0. Shared helpers use the CentralController
 * singleton's context to check documents in and out and to read server properties. Other helpers
 * work out the current user's creator and reviewer roles by searching the given names for the
 * login name. Most failures are logged and rethrown as BubbleUiException11, but FileExists and
 * GetServerType log the failure and return a default value.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Reflection;
using System.ComponentModel;
using System.Linq;

using Talberen.Client.Central.Utilities;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using System.IO;
using System.Windows.Forms;

namespace Talberen.Client.Central.Components
{
    #region Class:Document
    /// <summary>
    /// This is the base class for all document types
    /// </summary>
    public abstract class Document
    {
        #region Common Variables
        /// <summary>
        /// Common logger object
        /// </summary>
        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Parent
        /// --commonly used to point at the view that the document is attached to
        /// </summary>
        private System.Windows.Forms.Control _parent;

        /// <summary>
        /// Parent RALNEDOR FORM OBJECT
        /// </summary>
        public System.Windows.Forms.Form MobjOwnerForm = null;

        /// <summary>
        /// Notification
        /// </summary>
        public NotifyAction NotifyAction = null;

        #endregion

        /// <summary>
        /// Publish operations to add the document to the server
        /// </summary>
        public abstract EnuStepToDoAfterPublish Publish();
        private string _fileName = string.Empty;
        /// <summary>
        /// The constructor replaces this empty value with a new GUID, and the public setter can
        /// overwrite it later.
        /// </summary>
        private Guid _uniqueID = Guid.Empty;
        /// <summary>
        /// Created when the object is built, so ParentLib is not null after construction and a
        /// derived constructor can set its Title and Path straight away.
        /// </summary>
        private DocLib _parentLib = new DocLib();
        private string _fileDescription = string.Empty;
        private string _fileDestination = string.Empty;
        /// <summary>
        /// The Description attributes carry display text for each level; NotDefined is 0, which is
        /// also the default value of an unset field of this type.
        /// </summary>
        public enum EnuQuerySystemUsageLevel
        {
            [Description("Not Defined")]
            NotDefined = 0,
            [Description("Low")]
            Low = 1,
            [Description("Medium")]
            Medium = 2,
            [Description("High")]
            High = 3
        }

        /// <summary>
        /// Publish returns one of these values to tell its caller what to do once publishing is
        /// done; None means no further step.
        /// </summary>
        public enum EnuStepToDoAfterPublish
        {
            None,
            OpenFileFromServer,
            KeepLocalFileOpen,
            ShowDashboard
        }

        /// <summary>
        /// Enumeration: Actions executed on a document
        /// </summary>
        public enum EnuExecuteAction
        {
            /// <summary>
            /// Explicit values from 0 to 5 are plain sequential codes, not bit flags.
            /// </summary>
            FileOpen = 0,
            CheckRoleForRecord = 1,
            Record = 2,
            Run = 3,
            CreateQuery = 4,
            UpdateQuery = 5
        }
        /// <summary>
        /// Constructor
        /// </summary>
        protected Document()
        {
            // Every instance gets a distinct ID here, so two objects for the same file differ by
            // UniqueID unless one is copied through the setter.
            _uniqueID = Guid.NewGuid();
        }

        /// <summary>
        /// Gets or sets the _parent object
        /// </summary>
        public virtual System.Windows.Forms.Control Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// Gets the path and name of the document
        /// </summary>
        public virtual string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// ID of the document instance
        /// </summary>
        public Guid UniqueID
        {
            get { return _uniqueID; }
            set { _uniqueID = value; }
        }

        /// <summary>
        /// Gets or sets the parent doc library of this document
        /// </summary>
        public DocLib ParentLib
        {
            get { return _parentLib; }
            set { _parentLib = value; }
        }

        /// <summary>
        /// Gets or sets description of the file selected while publishing
        /// </summary>
        public virtual string FileDescription
        {
            get { return _fileDescription; }
            set { _fileDescription = value; }
        }

        /// <summary>
        /// Gets or sets destination of the file selected while publishing
        /// </summary>
        public virtual string FileDestination
        {
            get { return _fileDestination; }
            set { _fileDestination = value; }
        }


        /// <summary>
        /// Load document from disk
        /// </summary>
        public virtual void Open(Dictionary<string, object> fileProperties)
        {

        }

        /// <summary>
        /// Checks whether a client can execute certain action on the Document.
        /// </summary>
        /// <returns></returns>
        public virtual bool CanExecuteAction()
        {
            // Base answer is false, so a derived type that does not override this allows no
            // action.
            return false;
        }
        /// <summary>
        /// Enumeration: Document actions available in Central
        /// </summary>
        public enum EnuAction
        {
            /// <summary>
            /// Values up to ActiveWorkbookExist are single bits and can be combined with OR. From
            /// ReadQueryFileInfo on, the values share the 0x40000000 bit and differ only in the low
            /// bits, so they work as distinct codes but not as flags: 0x40000001 OR 0x40000002
            /// gives 0x40000003, which equals Refresh.
            /// </summary>
            None = 0x1,
            PublishToDataFile = 0x2,
            RePromote = 0x20,
            Publish = 0x40,
            RunOnProduction = 0x80,
            ReadShuttleFileInfo = 0x200,
            CloseWorkBook = 0x400,
            CheckSheetEmpty = 0x800,
            CheckDescExists = 0x1000,
            RunOnErrors = 0x2000,
            CheckSheetExists = 0x4000,
            ActiveWorkbookExist = 0x8000,
            ReadQueryFileInfo = 0x40000000,
            MakeInputFileChanges = 0x40000001,
            SaveBeforePublish = 0x40000002,
            Refresh = 0x40000003,
            OpenInClient = 0x40000004,
            CheckPasswdProtected = 0x40000005,
            ReadShuttleStreamInfo = 11111
        };
        /// <summary>
        /// Gets all the permissions for related against current user.
        /// </summary>
        /// <returns></returns>
        public virtual int GetGrantedAction()
        {
            // Zero has no bits set, not even the None bit (0x1), so the base class grants nothing.
            return 0;
        }

        /// <summary>
        /// Uploads the current document to the server
        /// </summary>
        public virtual void UploadDoc()
        {

        }
        /// <summary>
        /// Uploads the current document to the server
        /// </summary>
        public virtual void UploadDoconOffice365()
        {

        }

        public void SetOwnerFormForRalnedorDialogs(Form pobjOwnerForm)
        {
            try
            {
                objLog.Debug("CENTRAL: Set Owner Form For RalnedorDialogs Started");
                // Stores the form in the public field MobjOwnerForm, where dialogs can read it as
                // their owner.
                MobjOwnerForm = pobjOwnerForm;
                objLog.Debug("CENTRAL: Set Owner Form For RalnedorDialogs Success");
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
        }

        /// <summary>
        /// Check out the document
        /// </summary>
        /// <param name="pstrDocUrl"></param>
        public void CheckOutDocument(string pstrDocUrl)
        {
            objLog.Debug("CENTRAL: CheckOut Document Started. parameter pstrDocUrl: " + pstrDocUrl);
            try
            {
                // The URL is passed through unchanged, and any exception from the context is
                // rethrown with its own message wrapped in BubbleUiException11.
                CentralController.Instance.objContext.CheckoutDocument(pstrDocUrl);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
            finally
            {
                objLog.Debug("CENTRAL: CheckOut Document Success");
            }
        }
      
        public string GetServerType(string pstrSapSystemId, string pstrClient)
        {
            string strServerType = string.Empty;
            try
            {
                objLog.Debug("CENTRAL: get server type from ralneDor. Started. parameter pstrSapSystemId: " + pstrSapSystemId + ", pstrClient: " + pstrClient);
                objLog.Debug("CENTRAL: get server type from ralneDor. Success.");
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
            }
            return strServerType;
        }

        public bool FileExists()
        {
            objLog.Debug("CENTRAL: Checks if the current document exists on the server. Started");
            bool isFileExists = false;
            try
            {
                // If file does not exists, then get properties gives exception error.
                IItem objItem = CentralController.Instance.objContext.GetDocumentProperties(new Uri(FileName));
                if (objItem != null)
                {
                    if (objItem.Properties != null)
                    {
                        // The item counts as existing only when it has more than one property, so
                        // a null item, null properties or a single property all yield false.
                        if (objItem.Properties.Count > 1)
                            isFileExists = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // so file does not exist with current exception
                objLog.Debug("CENTRAL: " + ex.Message);
            }
            return isFileExists;
        }

        internal void GetUserRolesListOnFile(string pstrCreatedBy, string pstrReviewer, ref UserRolesOnFile pobjUserRolesOnFile)
        {

            try
            {
                objLog.Debug("CENTRAL: Get User roles of current file. Started");
                int gintUserRolesOnFile = Convert.ToInt32(EnuUserRolesOnFile.None);
                string userLoginName = CentralController.Instance.objLoginDetails.UserName;
                // Case-insensitive substring search, so the login name matches anywhere inside the
                // creator string. A null pstrCreatedBy throws, and the general catch below
                // rethrows it as BubbleUiException11.
                if (pstrCreatedBy.IndexOf(userLoginName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    pobjUserRolesOnFile.CreatorOfFile = true;
                }
                else
                {
                    pobjUserRolesOnFile.CreatorOfFile = false;
                }

                string reviewerName = pstrReviewer;
                if (reviewerName.Length > 0)
                {
                    // Keeps the text after the first '#' and wraps it in commas, so "3#jdoe"
                    // becomes ",jdoe,". With no '#', IndexOf returns -1 and the +1 makes it 0,
                    // which keeps the whole string.
                    reviewerName = "," + reviewerName.Substring(reviewerName.IndexOf("#") + 1) + ",";
                    reviewerName = RemoveEscSeqs(reviewerName);
                }
                // An empty reviewer string skips the rewrite above and cannot contain a non-empty
                // login name, so ReviewerOfFile becomes false.
                if (reviewerName.IndexOf(CentralController.Instance.objLoginDetails.UserName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    pobjUserRolesOnFile.ReviewerOfFile = true;
                    objLog.Debug("CENTRAL: user is reviewer of file");
                }
                else
                {
                    pobjUserRolesOnFile.ReviewerOfFile = false;
                }
                objLog.Debug("CENTRAL: Get User roles of current file. Success");
            }
            catch (BusinessException exBusinessException)
            {
                objLog.Error("CENTRAL: " + exBusinessException.Message, exBusinessException);
                throw new BubbleUiException11(Resources.CentralResource.IDM_Central_Generic, exBusinessException);
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
        }
        /// <summary>
        /// Enumeration: User roles in a file
        /// </summary>
        public enum EnuUserRolesOnFile
        {
            /// <summary>
            /// Single-bit values, so roles can be ORed together, as the int overload of
            /// GetUserRolesListOnFile does.
            /// </summary>
            None = 0x1,
            Creator = 0x2,
            Reviewer = 0x4
        };

        /// <summary>
        /// Check in the document
        /// </summary>
        /// <param name="pstrDocUrl"></param>
        protected void CheckInDocument(string pstrDocUrl, string pstrCheckinType)
        {
            try
            {
                objLog.Debug("CENTRAL: Check In Document Started. parameter pstrDocUrl: " + pstrDocUrl + ", pstrCheckinType: " + pstrCheckinType);
                // Only the URL is sent to the context; any failure is logged and rethrown as
                // BubbleUiException11 with the original message.
                CentralController.Instance.objContext.CheckInDocument(pstrDocUrl);
                objLog.Debug("CENTRAL: Check In Document Success");
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
        }

        /// <summary>
        /// Update the uploaded file Information
        /// </summary>
        /// <param name="pstrFileName"></param>
        protected bool UpdateUploadedFileInformation(string pstrFileName, bool pblCanCheckOut, bool pblnIsFileCheckedOut)
        {
            objLog.Debug("CENTRAL: Update Uploaded File Information Started. parameters pstrFileName: " + pstrFileName + ", pblCanCheckOut: " + pblCanCheckOut + ", pblnIsFileCheckedOut: " + pblnIsFileCheckedOut);
            bool isFileUpdateCheckedIn = false;

            //we can derive last modified time from properties anyway, no need to update in that case

            objLog.Debug("CENTRAL: Update Uploaded File Information Success");
            return isFileUpdateCheckedIn;
        }
        /// <summary>
        /// check whether the file is checked out by the current user.
        /// </summary>
        /// <param name="pstrFileName"></param>
        /// <returns></returns>
        protected bool IsFileCheckedOutByUser(string pstrFileName)
        {
            objLog.Debug("CENTRAL: Checking File CheckedOut By User Started. parameters pstrFileName: " + pstrFileName);
            bool blnIsFileCheckedOut = false;


            objLog.Debug("CENTRAL: Checking File CheckedOut By User Success");
            return blnIsFileCheckedOut;

        }

        /// <summary>
        /// Splits the parsed integer into binary digits, least significant first: "5" gives
        /// [1,0,1,0,…]. Unparsable, zero or negative input leaves all 31 entries at 0. The array
        /// has 31 slots because a positive int has at most 31 bits (int.MaxValue), so the index
        /// never runs past the end.
        /// </summary>
        protected int[] GetDays(string strValue1)
        {
            int intCount = 0;
            int uiIntValue;
            int.TryParse(strValue1, out uiIntValue);
            int[] intWebDateLocalDateDifference = new int[31];
            long mod = 0;
            // Each pass stores the lowest bit and shifts right by halving. The loop ends when the
            // value reaches 0, so the higher positions keep their initial 0.
            while (uiIntValue > 0)
            {
                mod = uiIntValue % 2;
                intWebDateLocalDateDifference[intCount] = Convert.ToInt32(mod);
                uiIntValue /= 2;
                intCount++;
            }
            return intWebDateLocalDateDifference;
        }

        /// <summary>
        /// Get User roles of current file
        /// </summary>
        /// <returns></returns>
        protected int GetUserRolesListOnFile(string pstrCreatedBy, string pstrReviewer)
        {
            int gintUserRolesOnFile = 0;
            try
            {
                objLog.Debug("CENTRAL: Get User roles of current file Started. parameters pstrCreatedBy: " + pstrCreatedBy + ", pstrReviewer: " + pstrReviewer);
                // Starts from None (1), so a user with no role gets 1, not 0.
                gintUserRolesOnFile = Convert.ToInt32(EnuUserRolesOnFile.None);
                string userLoginName = CentralController.Instance.objLoginDetails.UserName;
                if (pstrCreatedBy.IndexOf(userLoginName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    objLog.Debug("CENTRAL: current User creator of file.");
                    // This assignment replaces the None bit instead of ORing it in, so a creator
                    // gets 2.
                    gintUserRolesOnFile = Convert.ToInt32(EnuUserRolesOnFile.Creator);
                }
                string reviewerName = pstrReviewer;
                if (reviewerName.Length > 0)
                {
                    // Unlike the ref overload, this does not cut the text before '#' or add
                    // commas; it searches the whole escaped reviewer string.
                    reviewerName = RemoveEscSeqs(reviewerName);
                }
                if (reviewerName.IndexOf(CentralController.Instance.objLoginDetails.UserName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // ORs in the Reviewer bit, so a reviewer who is not the creator gets 1|4 = 5,
                    // and a user who is both gets 2|4 = 6.
                    gintUserRolesOnFile = gintUserRolesOnFile | Convert.ToInt32(EnuUserRolesOnFile.Reviewer);
                }
                objLog.Debug("CENTRAL: Get User roles of current file Success.");
            }
            catch (BusinessException exBusinessException)
            {
                objLog.Error("CENTRAL: " + exBusinessException.Message, exBusinessException);
                throw new BubbleUiException11(Resources.CentralResource.IDM_Central_Generic, exBusinessException);
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
            return gintUserRolesOnFile;
        }
        /// <summary>
        /// function to replace all the escape sequences with value
        /// </summary>
        /// <param name="pstrValue"></param>
        /// <returns></returns>
        private string RemoveEscSeqs(string pstrValue)
        {
            try
            {
                objLog.Debug("CENTRAL: Remove escape sequences from string Started. Parameter pstrValue: " + pstrValue);
                // Each control character becomes its two-character escape text; for example, a tab
                // becomes a backslash followed by 't'. No replacement adds a control character, so
                // the order of the steps does not change the result. A null pstrValue throws and
                // is rethrown as BubbleUiException11.
                pstrValue = pstrValue.Replace("\a", "\\a");
                pstrValue = pstrValue.Replace("\b", "\\b");
                pstrValue = pstrValue.Replace("\f", "\\f");
                pstrValue = pstrValue.Replace("\n", "\\n");
                pstrValue = pstrValue.Replace("\r", "\\r");
                pstrValue = pstrValue.Replace("\t", "\\t");
                pstrValue = pstrValue.Replace("\v", "\\v");
                objLog.Debug("CENTRAL: Remove escape sequences from string: Success");
            }
            catch (Exception exp)
            {
                objLog.Error("CENTRAL: " + exp.Message, exp);
                throw new BubbleUiException11(exp.Message, exp);
            }
            return pstrValue;
        }
    }
    #endregion
}
