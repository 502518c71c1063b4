using System;
using System.Data;
using System.ServiceModel;
using System.Xml;
using OnlineTemplateClient.WinOnlineTemplateService;

namespace OnlineTemplateClient
{
    /// <summary>
    /// Reads the online templates of one product from the template service and fills the
    /// tables the controls list. Each call opens its own client, so a call may run on a
    /// thread-pool thread while the control waits.
    /// </summary>
    public class TemplateInfo
    {
        WinOnlineTemplateService.CommonenumProductId menuProductId;

        /// <summary>
        /// Text of the last failure; empty after a call that worked.
        /// </summary>
        public string ErrorMessage { get; set; }

        public TemplateInfo(WinOnlineTemplateService.CommonenumProductId penuProductId)
        {
            menuProductId = penuProductId;
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Fills the category, template and collateral tables of TemplatesUserControl; on failure
        /// they are null and ErrorMessage tells why.
        /// </summary>
        public void ExtractDataFromService()
        {
            DataSet lobjTemplates = Call(client => client.GetTemplates(menuProductId));
            TemplatesUserControl.CategoryDataTable = lobjTemplates == null ? null : lobjTemplates.Tables["Category"];
            TemplatesUserControl.TemplateDataTable = lobjTemplates == null ? null : lobjTemplates.Tables["Template"];
            TemplatesUserControl.ColateralDataTable = lobjTemplates == null ? null : lobjTemplates.Tables["Collateral"];
        }

        /// <summary>
        /// Fills BapiTemplateControl.DirectTemplateDataTable; on failure it is null.
        /// </summary>
        public void ExtractDirectDataFromService()
        {
            BapiTemplateControl.DirectTemplateDataTable = Call(client => client.GetDirectTemplates());
        }

        /// <summary>
        /// The bytes of a template file, or null when it can't be had.
        /// </summary>
        public byte[] DownloadTemplateFile(int pintFileId)
        {
            return Call(client => client.DownloadTemplateFile(pintFileId));
        }

        /// <summary>
        /// The bytes of a collateral file, or null when it can't be had.
        /// </summary>
        public byte[] DownloadCollateralFile(int pintColletralId)
        {
            return Call(client => client.DownloadCollateralFile(pintColletralId));
        }

        T Call<T>(Func<WinOnlineTemplateServiceClient, T> pobjOperation) where T : class
        {
            BasicHttpBinding lobjBinding = new BasicHttpBinding();
            lobjBinding.MaxReceivedMessageSize = int.MaxValue;
            lobjBinding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            WinOnlineTemplateServiceClient lobjClient = new WinOnlineTemplateServiceClient(lobjBinding,
                new EndpointAddress(Properties.Settings.Default.WinOnlineTemplateServiceUrl));
            try
            {
                T lobjResult = pobjOperation(lobjClient);
                lobjClient.Close();
                ErrorMessage = string.Empty;
                return lobjResult;
            }
            catch (Exception objException)
            {
                lobjClient.Abort();
                ErrorMessage = objException.Message;
                return null;
            }
        }
    }
}
