/*
 * Wraps SharePointProxy for callers. It maps the SharePoint client objects that come back onto the
 * common file, item and library types with AutoMapper. Every public method builds a new proxy from
 * the stored authentication object, so nothing about a connection is kept between calls. The
 * document and property readers fetch a list item, map it, and then flatten a
 * "SupportingDocuments" field of type FieldUrlValue down to its Url string. The document readers
 * also fetch the file content or file information. The write methods forward to the proxy and log
 * a debug line on entry and on exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.SharePoint.Client;
using WINC = Talberen.Central.Client.Common;
using System.Reflection;
namespace Talberen.Central.Client
{
    
    public class SharePointAdapter
    {
        /// <summary>
        /// Passed unchanged to each proxy the adapter creates; the adapter itself never reads or
        /// alters it.
        /// </summary>
        private WINC.IAuthentication mauthentication;

        public SharePointAdapter(WINC.IAuthentication authentication)
        {
            this.mauthentication = authentication;
        }

        /// <summary>
        /// One logger shared by all instances, named after this class through reflection when the
        /// type is initialised.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Pure pass-through: the ServiceContext comes straight from the proxy.
        /// </summary>
        public ServiceContext Authticate()
        {
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            return proxy.Authticate();
        }

        public string GetAppWebFullUrlFromHostUrl(string HostUrl)
        {
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            return proxy.GetAppWebFullUrlFromHostUrl(HostUrl);
        }

        public string GetCentralApplicationUrl()
        {
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            return proxy.GetCentralApplicationUrl();
        }

        /// <summary>
        /// Makes two proxy calls for the same URL, one for the content stream and one for the list
        /// item fields. The stream is assigned after mapping, so it replaces whatever the map put
        /// in FileStream.
        /// </summary>
        public WINC.IFile GetDocument(string documnetUrl)
        {
            log.Debug("Geting Document.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            Stream file = proxy.GetFile(documnetUrl);
            WINC.IFile ifile = new WINC.Impl.File();
            ListItem oListItem = proxy.GetListItem(documnetUrl);
            ifile = AutoMapper.Mapper.Map <ListItem, WINC.IFile>(oListItem, ifile);
            ifile.FileStream = (Stream)file;          
            // The check needs the exact type FieldUrlValue, so a derived type is left as mapped. A
            // missing key or a null value is left as mapped too. When it matches, the field's
            // value becomes the plain Url string and its description is dropped.
            if (ifile != null && ifile.DocumentProps.ContainsKey("SupportingDocuments") && ifile.DocumentProps["SupportingDocuments"] != null && ifile.DocumentProps["SupportingDocuments"].GetType() == typeof(FieldUrlValue))
            {
                FieldUrlValue itemValue = (FieldUrlValue)ifile.DocumentProps["SupportingDocuments"];
                string sFileURL = itemValue.Url;
                ifile.DocumentProps["SupportingDocuments"] = sFileURL;
            }
            log.Debug("Exiting.");
            return ifile;
        }
        /// <summary>
        /// Finds the item by library GUID and item GUID, then gets file information for that item.
        /// Both results are mapped in turn into the same File object, so any member set by the
        /// second map replaces the value from the first.
        /// </summary>
        public WINC.IFile GetDocument(Guid docLibId, Guid fileId)
        {
            log.Debug("Geting Document.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            ListItem oListItem = proxy.GetListItem(docLibId, fileId);
            FileInformation finfo = proxy.GetFile(oListItem);
            WINC.IFile ifile = new WINC.Impl.File();
            ifile = AutoMapper.Mapper.Map<ListItem, WINC.IFile>(oListItem, ifile);
            ifile = AutoMapper.Mapper.Map<FileInformation, WINC.IFile>(finfo, ifile);
            if (ifile != null && ifile.DocumentProps.ContainsKey("SupportingDocuments") && ifile.DocumentProps["SupportingDocuments"] != null && ifile.DocumentProps["SupportingDocuments"].GetType() == typeof(FieldUrlValue))
            {
                FieldUrlValue itemValue = (FieldUrlValue)ifile.DocumentProps["SupportingDocuments"];
                string sFileURL = itemValue.Url;
                ifile.DocumentProps["SupportingDocuments"] = sFileURL;
            }
            log.Debug("Exiting.");
            return ifile;
        }

        /// <summary>
        /// Same lookup and SupportingDocuments flattening as GetDocument by URL, but it maps only
        /// list item fields into an Item and fetches no file content.
        /// </summary>
        public WINC.IItem GetDocumentProperties(string documnetUrl)
        {
            log.Debug("Geting GetDocumentProperties.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            WINC.IItem ifile = new WINC.Impl.Item();
            ListItem oListItem = proxy.GetListItem(documnetUrl);
            ifile = AutoMapper.Mapper.Map<ListItem, WINC.IItem>(oListItem, ifile);
            if (ifile != null && ifile.Properties.ContainsKey("SupportingDocuments") && ifile.Properties["SupportingDocuments"] != null && ifile.Properties["SupportingDocuments"].GetType() == typeof(FieldUrlValue))
            {
                FieldUrlValue itemValue = (FieldUrlValue)ifile.Properties["SupportingDocuments"];
                string sFileURL = itemValue.Url;
                ifile.Properties["SupportingDocuments"] = sFileURL;
            }
            log.Debug("Exiting.");
            return ifile;
        }

        public WINC.IItem GetDocumentProperties(Guid docLibId, Guid FileId)
        {
            log.Debug("Geting GetDocumentProperties.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            WINC.IItem ifile = new WINC.Impl.Item();
            ListItem oListItem = proxy.GetListItem(docLibId, FileId);
            ifile = AutoMapper.Mapper.Map<ListItem, WINC.IItem>(oListItem, ifile);
            if (ifile != null && ifile.Properties.ContainsKey("SupportingDocuments") && ifile.Properties["SupportingDocuments"] != null && ifile.Properties["SupportingDocuments"].GetType() == typeof(FieldUrlValue))
            {
                FieldUrlValue itemValue = (FieldUrlValue)ifile.Properties["SupportingDocuments"];
                string sFileURL = itemValue.Url;
                ifile.Properties["SupportingDocuments"] = sFileURL;
            }
            log.Debug("Exiting.");
            return ifile;
        }

        /// <summary>
        /// Paging is left entirely to the proxy. The mapped list of DocumentLibrary is returned as
        /// IEnumerable of IDocumentLibrary through interface covariance.
        /// </summary>
        public IEnumerable<WINC.IDocumentLibrary> GetDocumentLibararies(WINC.Pagination pagination)
        {
            log.Debug("Geting Document Libraries.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            ListCollection lstCollection = proxy.GetDocumentLibararies(pagination);
            IEnumerable<WINC.DocumentLibrary> docs = new List<WINC.DocumentLibrary>();
            docs = AutoMapper.Mapper.Map<ListCollection, IEnumerable<WINC.DocumentLibrary>>(lstCollection, docs);
            log.Debug("Exiting.");
            return docs;
        }

        public void CheckoutDocument(string documentUrl)
        {
            log.Debug("Checkout Document.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            proxy.CheckoutDocument(documentUrl);
            log.Debug("Exiting.");
        }

        public void CheckInDocument(string documentUrl)
        {
            log.Debug("CheckInDocument Document.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            // The check-in arguments "nothing" and "1" are fixed here, so callers cannot choose
            // them.
            proxy.CheckInDocument(documentUrl, "nothing", "1");
            log.Debug("Exiting.");
        }

        public void SetDocumentMetaInfo(string documentUrl, Dictionary<string, object> documentProps)
        {
            log.Debug("SetDocumentMetaInfo.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            proxy.SetDocumentMetaInfo(documentUrl, documentProps);
            log.Debug("Exiting.");
        }

        /// <summary>
        /// Passes the fixed value "1" to the proxy along with the caller's stream, properties and
        /// list ID.
        /// </summary>
        public void SaveDocument(string fileURL, FileStream fileStream, Dictionary<string, object> documentProps, Guid pguidListID)
        {
            log.Debug("SaveDocument.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            proxy.SaveDocument(fileURL, fileStream, documentProps, "1", pguidListID);
            log.Debug("Exiting.");
        }

        public IEnumerable<string> GetAllSites(string url)
        {
            log.Debug("GetAllSites.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            return proxy.GetAllSites(url);
        }
        public IEnumerable<string> GetAllSiteApp(string url)
        {
            log.Debug("GetAllSites.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            return proxy.GetAllSitesApp(url);
        }

        /// <summary>
        /// Takes the same arguments as SaveDocument, including the fixed "1", but calls the proxy's
        /// UploadFile instead.
        /// </summary>
        public void UploadFile(string fileURL, FileStream fileStream, Dictionary<string, object> documentProps, Guid pguidListID)
        {
            log.Debug("SaveDocument.");
            SharePointProxy proxy = new SharePointProxy(mauthentication);
            proxy.UploadFile(fileURL, fileStream, documentProps, "1", pguidListID);
            log.Debug("Exiting.");
        }
    }
}
