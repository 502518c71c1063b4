/*
 * Holds one task's data as plain settable properties, with no logic or validation of its own.
 */
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    public class Task : ITask
    {
        /// <summary>
        /// Every value, including the date, percent complete and priority, is kept as a string, so
        /// callers parse or format them themselves.
        /// </summary>
        public string CreatedDate
        {
            get;set;
        }

        public string Id
        {
            get;set;
        }

        public string PercentComplete
        {
            get;set;
        }

        public string Priority
        {
            get;set;
        }

        public string Status
        {
            get;set;
        }

        public string UniqueId
        {
            get;set;
        }

        public string WorkflowLink
        {
            get;set;
        }

        public string Title
        {
            get;set;
        }

        public string FileName
        {
            get;set;
        }

        public string FileId
        {
            get;set;
        }

	}
}
