/*
 * Passes the client's workflow requests to the workflow web service: the current user's tasks, a
 * document's workflow and tasks, folder items, and list ids. It also updates item properties
 * without versioning and grants permissions on a list item. Each method builds a fresh
 * WSWorkflowProxy from the authentication supplied to the constructor and makes one service call.
 * Pagination is mapped to PaginationDC on the way out, and DC replies are mapped to client
 * interfaces on the way back with the static AutoMapper Mapper. What comes back on a null reply
 * differs by method.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;
using log4net;
using AutoMapper;
using Talberen.Central.Client;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.WSWorkflow;

namespace Talberen.Central.Client
{
    public class WorkflowAdaptor
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Authentication given to every proxy this adaptor creates; it is set only in the
        /// constructor.
        /// </summary>
        private IAuthentication mauthentication;

        public WorkflowAdaptor(IAuthentication authentication)
        {
            this.mauthentication = authentication;
        }

        public ITaskCollection GetCurrentUserTasks(Pagination pagination)
        {
            log.Debug("CENTRAL:Entering Geting Current User's Tasks Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);

            // Left null when the service replies with null, so callers receive null rather than an
            // empty collection.
            ITaskCollection returnValue = null;

            // The pagination argument is converted to a PaginationDC inline before the call, which
            // needs a Pagination to PaginationDC map on the static Mapper.
            TaskCollectionDC response = workflowProxy.GetCurrentUserTasks(Mapper.Map<Pagination, PaginationDC>(pagination));

            if (response != null)
            {
                // Needs a TaskCollectionDC to ITaskCollection map on the static Mapper.
                returnValue = Mapper.Map<TaskCollectionDC, ITaskCollection>(response, returnValue);
            }

            log.Debug("CENTRAL:Exiting Geting Current User's Tasks Workflow Adaptor.");
            return returnValue;
        }

        /// <summary>
        /// Check whether workflow is In progress for current item.
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns></returns>
        public bool CheckWorkFlowInProgress(string fileUrl)
        {
            log.Debug("Checking if Workflow in Progress.");
            WSWorkflowProxy WorkflowProxy = new WSWorkflowProxy(mauthentication);
            // Returns the service's answer directly; the result is neither mapped nor logged.
            return WorkflowProxy.CheckWorkFlowInProgress(fileUrl);
        }

        /// <summary>
        /// Command To Get Workflow Information Of the Documnet's.
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns>returns Workflow</returns>
        public IWorkflow GetItemWorkflow(string fileUrl)
        {
            log.Debug("Entering GetItemWorkflowAndTasks Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);

            // A new Workflow is returned as-is when the service replies with null, so this method
            // does not return null.
            IWorkflow returnValue = new Workflow();

            WorkflowDC response = workflowProxy.GetItemWorkflow(fileUrl);

            if (response != null)
            {
                returnValue = Mapper.Map<WorkflowDC, IWorkflow>(response, returnValue);
            }

            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Command To Get Tasks of the Documnet's.
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns>returns List of Task</returns>
        public IEnumerable<ITask> GetItemTasks(string fileUrl)
        {
            log.Debug("Entering GetItemWorkflowAndTasks Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);

            IEnumerable<ITask> returnValue = new List<ITask>();

            // The proxy operation called is GetItemTask; its TaskDC results are mapped into ITask
            // values below.
            IEnumerable<TaskDC> response = workflowProxy.GetItemTask(fileUrl);

            if (response != null)
            {
                returnValue = Mapper.Map<IEnumerable<TaskDC>, IEnumerable<ITask>>(response, returnValue);
            }

            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Command To Get Tasks and Workflow Information Of the Documnet's.
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns>returns Workflow and Task</returns>
        public IWorkflowTasks GetItemWorkflowAndTasks(string fileUrl)
        {
            log.Debug("Entering GetItemWorkflowAndTasks Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);
            // Created up front and returned even on a null reply, with TaskCollection and WorkFlow
            // left at the values WorkflowTasks gives them.
            WorkflowTasks returnValue = new WorkflowTasks();

            WorkflowTasksCollectionDC response = workflowProxy.GetItemWorkflowAndTasks(fileUrl);

            if (response != null)
            {
                // The current property values are passed as mapping destinations, so whatever
                // WorkflowTasks initialises them to is the starting point for each mapped result.
                returnValue.TaskCollection = Mapper.Map<IEnumerable<TaskDC>, IEnumerable<ITask>>(response.TaskCollection, returnValue.TaskCollection);
                returnValue.WorkFlow = Mapper.Map<WorkflowDC, IWorkflow>(response.WorkFlow, returnValue.WorkFlow);
            }

            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// Command To Get Tasks and Workflow Information Of the Documnet's.
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns>returns Workflow and Task</returns>
        public IWorkflowTasks GetItemWorkflowAndTasks(Guid fileId)
        {
            log.Debug("Entering Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);
            WorkflowTasks returnValue = new WorkflowTasks();

            // Calls the proxy's Guid overload; the handling of the reply matches the string
            // overload above.
            WorkflowTasksCollectionDC response = workflowProxy.GetItemWorkflowAndTasks(fileId);

            if (response != null)
            {
                returnValue.TaskCollection = Mapper.Map<IEnumerable<TaskDC>, IEnumerable<ITask>>(response.TaskCollection, returnValue.TaskCollection);
                returnValue.WorkFlow = Mapper.Map<WorkflowDC, IWorkflow>(response.WorkFlow, returnValue.WorkFlow);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// filterOnContentType is a params array, so callers may pass zero or more strings; it is
        /// forwarded to the service unchanged.
        /// </summary>
        public IItemCollection GetItems(string folderUrl, Pagination pagination, params string[] filterOnContentType)
        {
            log.Debug("Entering GetItems Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);

            // Null on a null reply, as in GetCurrentUserTasks.
            IItemCollection returnValue = null;

            ItemCollectionDC response = workflowProxy.GetItems(folderUrl, Mapper.Map<Pagination, PaginationDC>(pagination), filterOnContentType);

            if (response != null)
            {
                // No destination is passed, so AutoMapper creates the IItemCollection from the
                // ItemCollectionDC map.
                returnValue = Mapper.Map<ItemCollectionDC, IItemCollection>(response);
            }
            log.Debug("Exiting.");
            return returnValue;
        }

        /// <summary>
        /// This overload identifies the item by Guid, while the one below takes a file URL; both
        /// return the service's boolean unchanged.
        /// </summary>
        public bool UpdatePropWithoutVersioning(Guid fileId, Dictionary<string, object> properties)
        {
            log.Debug("Entering UpdatePropWithoutVersioning Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);
            bool returnValue = workflowProxy.UpdatePropWithoutVersioning(fileId, properties);
            log.Debug("Exiting.");
            return returnValue;
        }

        public bool UpdatePropWithoutVersioning(string fileUrl, Dictionary<string, object> properties)
        {
            log.Debug("Entering UpdatePropWithoutVersioning Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);
            bool returnValue = workflowProxy.UpdatePropWithoutVersioning(fileUrl, properties);
            log.Debug("Exiting.");
            return returnValue;
        }

        public void GrantPermissionsonListItem(string pstrFileURL)
        {
            log.Debug("Entering GrantPermissionsonListItem Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);
            // Nothing is returned, so the caller gets no result from this service call.
            workflowProxy.GrantPermissionsonListItem(pstrFileURL);
            log.Debug("Exiting.");
        }

        public Guid GetListIdFromFileId(Guid fileId)
        {
            log.Debug("Entering GrantPermissionsonListItem Workflow Adaptor.");

            WSWorkflowProxy workflowProxy = new WSWorkflowProxy(mauthentication);
            // Returns the Guid the proxy gives back, unchanged.
            Guid returnValue = workflowProxy.GetListIdFromFileId(fileId);
            log.Debug("Exiting.");
            return returnValue;
        }
        
    }
}
