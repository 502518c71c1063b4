/*
 * Groups the query file document with its input files, template, data dictionary and data file
 * documents in one value.
 */
namespace Talberen.Client.Central.Components
{
    public struct CentralQueryStructure
    {
        public QueryFileDoc11 QueryFileDoc;
       
        public QsInputFileDocs11 QsInputFileDocs;

        public QsTemplateDoc11 QsTemplateDoc;

        public QsDataDictionaryDoc11 QsDataDictionaryDoc;

        public QsDataFileDoc11 QsDataFileDoc;
    }
}
