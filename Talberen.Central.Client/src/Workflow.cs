/*
 * Plain data holders for a workflow's history text and its tasks. WorkflowTasks starts with an
 * empty task list and an empty Workflow, so both are non-null until a caller sets them.
 */
using System.Collections.Generic;
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    public class Workflow : IWorkflow
    {
        public string WorkFlowHistory { get; set; }
    }

    public class WorkflowTasks : IWorkflowTasks
    {
        public WorkflowTasks()
        {
            TaskCollection = new List<ITask>();
            WorkFlow = new Workflow();
        }

        public IEnumerable<ITask> TaskCollection { get; set; }

        public IWorkflow WorkFlow { get; set; }
    }
}
