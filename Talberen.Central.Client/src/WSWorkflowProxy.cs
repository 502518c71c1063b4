/*
 * Wraps the workflow service for the client: the user's tasks, the workflow state and tasks of one
 * file, folder listings, property updates, permission grants and list lookups. The constructor
 * resolves the workflow service address from the authentication object once. Every method then
 * obtains a proxy with CommonFunctions.GetWebProxyObject using that address and authentication,
 * makes one service call and returns its result unchanged. Nothing is caught, so service failures
 * propagate to the caller, and debug logging is the only extra work.
 */
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using Talberen.Central.Client.WSWorkflow;
using System.Collections.Generic;

namespace Talberen.Central.Client
{
    /// <summary>
    /// WCF Web Proxy to get Workflow Tasks (new changes)
    /// </summary>
    internal class WSWorkflowProxy
    {
        //The error messages will be written to this log file.
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Given at construction and passed along with every proxy request, so every call here uses
        /// the same authentication object.
        /// </summary>
        private IAuthentication mAuthentication;
        /// <summary>
        /// Computed once in the constructor for ServiceType.WSWorkflow and not changed afterward.
        /// </summary>
        private string mAddress = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="authentication">IAuthentication-Interface</param>
        public WSWorkflowProxy(IAuthentication authentication)
        {
            mAuthentication = authentication;

            //define service address
            mAddress = CommonFunctions.GetServiceUrl(mAuthentication, ServiceType.WSWorkflow);
        }

        /// <summary>
        /// paginationDC goes to the service's GetUserTasks as is; the page returned is whatever the
        /// service gives for it.
        /// </summary>
        public TaskCollectionDC GetCurrentUserTasks(PaginationDC paginationDC)
        {
            log.Debug("CENTRAL: Entering Geting Current User's Tasks Workflow Proxy.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);
            var task = proxy.GetUserTasks(paginationDC);
            log.Debug("CENTRAL: Exiting Geting Current User's Tasks Workflow Proxy.");
            return task;
        }

        /// <summary>
        /// The true or false comes straight from the service for the given file URL; nothing is
        /// cached, so each call asks the service again.
        /// </summary>
        public bool CheckWorkFlowInProgress(string fileUrl)
        {
            log.Debug("Checking if Workflow in Progress.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);
            var taskCollection = proxy.CheckWorkFlowInProgress(fileUrl);
            log.Debug("Exiting.");
            return taskCollection;
        }

        public WorkflowDC GetItemWorkflow(string fileUrl)
        {            
            log.Debug("CENTRAL: Entering GetItemWorkflowAndTasks Workflow Proxy.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);
            var workflowtasks = proxy.GetItemWorkFLow(fileUrl);
            log.Debug("CENTRAL: Exiting GetItemWorkflowAndTasks Workflow Proxy.");
            return (workflowtasks);
        }

        public IEnumerable<TaskDC> GetItemTask(string fileUrl)
        {
            log.Debug("CENTRAL: Entering GetItemWorkflowAndTasks Workflow Proxy.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);
            var task = proxy.GetItemTask(fileUrl);
            log.Debug("CENTRAL: Exiting GetItemWorkflowAndTasks Workflow Proxy.");
            return (task);
        }

        /// <summary>
        /// Takes the file by URL; the Guid overload below calls a different service operation,
        /// GetItemWorkFLowAndTaskWithId, but returns the same collection type.
        /// </summary>
        public WorkflowTasksCollectionDC GetItemWorkflowAndTasks(string fileUrl)
        {
            log.Debug("CENTRAL: Entering GetItemWorkflowAndTasks Workflow Proxy.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);
            var workflowtasks = proxy.GetItemWorkFLowAndTask(fileUrl);
            log.Debug("CENTRAL: Exiting GetItemWorkflowAndTasks Workflow Proxy.");
            return (workflowtasks);
        }

        public WorkflowTasksCollectionDC GetItemWorkflowAndTasks(System.Guid fileId)
        {
            log.Debug("CENTRAL: Entering GetItemWorkflowAndTasks Workflow Proxy Using Custom FileId.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);
            var workflowtasks = proxy.GetItemWorkFLowAndTaskWithId(fileId);
            log.Debug("CENTRAL: Exiting GetItemWorkflowAndTasks Workflow Proxy Using Custom FileId.");
            return (workflowtasks);
        }

        /// <summary>
        /// filterOnContentType is a params array, so callers may list content types inline or pass
        /// none, in which case an empty array is sent to GetFileList.
        /// </summary>
        public ItemCollectionDC GetItems(string folderUrl, PaginationDC pagination, params string[] filterOnContentType)
        {
            log.Debug("Geting GetItems Proxy.");
            //connect to service
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);

            var wsWorkflowTask = proxy.GetFileList(folderUrl, pagination, filterOnContentType);

            log.Debug("Exiting.");

            return wsWorkflowTask;
        }

        /// <summary>
        /// Identifies the file by Guid and calls the service's UpdatePropWithoutVersioning; the
        /// string overload below calls UpdatePropWithoutVersioningByFileUrl instead. The
        /// string-keyed dictionary is sent as given, and the returned bool is the service's own
        /// result.
        /// </summary>
        public bool UpdatePropWithoutVersioning(System.Guid fileId, Dictionary<string, object> properties)
        {
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);


            bool wsWorkflowTask = proxy.UpdatePropWithoutVersioning(fileId, properties);

            log.Debug("Exiting.");

            return wsWorkflowTask;
        }

        public bool UpdatePropWithoutVersioning(string fileUrl, Dictionary<string, object> properties)
        {
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);


            bool wsWorkflowTask = proxy.UpdatePropWithoutVersioningByFileUrl(fileUrl, properties);

            log.Debug("Exiting.");

            return wsWorkflowTask;
        }

        /// <summary>
        /// Returns nothing, so the only sign of failure is an exception from the service call.
        /// </summary>
        public void GrantPermissionsonListItem(string pstrFileURL)
        {
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);


            proxy.GrantPermissionsonListItem(pstrFileURL);

            log.Debug("Exiting.");
        }

        public System.Guid GetListIdFromFileId(System.Guid fileId)
        {
            var proxy = CommonFunctions.GetWebProxyObject<WSWorkflowClient, IWSWorkflow>(mAddress, mAuthentication);

            System.Guid result = proxy.GetListIdFromFileId(fileId);

            log.Debug("Exiting.");

            return result;
        }
    }
}
