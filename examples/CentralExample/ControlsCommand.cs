// The "controls" command of the Central example (007): a window that hosts 007's user controls as
// the query product does: the signed-in user (UcSignInAsDiffUser), the status panel of the query
// script open in the product (UcES_Tx), my tasks (UcTaskList) and the cached data files
// (UcSyncFiles). It answers the controls' events (NotifyAction, RefreshTask, Task_DoubleClick) and no more.
// Usage: CentralExample controls [siteUrl] [domain\user] [password]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Talberen.Client.Central.Components;
using Talberen.Client.Central.UserControls;
using Talberen.Client.Central.Utilities;

namespace CentralExample
{
    static class ControlsCommand
    {
        public static int Run(string[] args)
        {
            var central = SignIn.Run(args);
            central.SetProductInfo("QUERYSHUTTLE", EnuCallingApp.querySHUTTLE, "1.0");
            var form = new Form { Text = "Central controls (query product)", ClientSize = new Size(880, 620) };

            // The script the product has open, read from the server (sample store: QueryFiles/Materials.qsq).
            var script = new QueryFileDoc11();
            script.Open(new Dictionary<string, object> { { "FILEURL", UtilityFunctions.CombineUrl(central.SiteURL, "QueryFiles/Materials.qsq") } });

            // A data file whose upload after a run failed, cached the way the run caches it.
            string local = Path.Combine(Path.GetTempPath(), "Materials.xlsx");
            File.WriteAllText(local, "materials, run of " + DateTime.Now);
            new CachedDataFileUpload { LocalDataFileName = local, FileDestination = UtilityFunctions.CombineUrl(central.SiteURL, "DataFiles/Materials.xlsx"), Title = "Materials", ContentTypeName = "DataFileDoc" }.WriteXml();

            var user = new UcSignInAsDiffUser { Location = new Point(570, 4) };
            user.RefreshTask += (s, e) => Console.WriteLine("RefreshTask: " + s);
            var status = new UcES_Tx { CallingApp = EnuCallingApp.querySHUTTLE, RalnedorStructureQs = new CentralQueryStructure { QueryFileDoc = script }, Location = new Point(10, 40) };
            status.NotifyAction = (s, e) =>
            {
                Console.WriteLine("NotifyAction: " + s);
                if (Equals(s, Document.EnuAction.Refresh)) status.FillData_Qs();
            };
            var tasks = new UcTaskList { Location = new Point(10, 200), Size = new Size(860, 204) };
            // "Open" in a task's details: the host opens the file the list hands over in FileLink.
            tasks.Task_DoubleClick = (s, e) => Console.WriteLine("Task_DoubleClick: open " + tasks.FileLink);
            var files = new UcSyncFiles { Location = new Point(10, 420), Size = new Size(860, 190) };
            form.Controls.AddRange(new Control[] { user, status, tasks, files });
            form.Load += (s, e) => { status.FillData_Qs(); tasks.RefreshTaskList(); };
            Application.Run(form);
            return 0;
        }
    }
}
