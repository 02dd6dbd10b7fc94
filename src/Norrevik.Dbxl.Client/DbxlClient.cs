namespace Norrevik.Dbxl.Client {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void TestEditAllDocumentsCompletedEventHandler(object sender, TestEditAllDocumentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void TestEditDocumentsCompletedEventHandler(object sender, TestEditDocumentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void UnlockDocumentCompletedEventHandler(object sender, UnlockDocumentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void UnlockDocumentCompletedEventHandler1(object sender, UnlockDocumentCompletedEventArgs1 e);

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.1")]
    public delegate void UpdateIndexesForDocumentTypeCompletedEventHandler(object sender, UpdateIndexesForDocumentTypeCompletedEventArgs e);

    /// <summary>
    /// The DBXL web services of one server, one client each, all made from the server's base URL
    /// and sharing one set of credentials, so a prompt answered for one service serves them all.
    /// </summary>
    public class DbxlClient {

        private DbxlDocumentService m_dbxlDocumentService;

        private AdUserInfo m_adUserInfo;

        private DbxlResource m_dbxlResource;

        private DbxlAdmin m_dbxlAdmin;

        private QueryDB m_queryDB;

        public DbxlClient(string baseUrl) {
            DbxlCredentialInfo credentials = new DbxlCredentialInfo();
            m_dbxlDocumentService = DbxlDocumentService.Create(baseUrl);
            m_dbxlDocumentService.DbxlCredentials = credentials;
            m_adUserInfo = AdUserInfo.Create(baseUrl);
            m_adUserInfo.DbxlCredentials = credentials;
            m_dbxlResource = DbxlResource.Create(baseUrl);
            m_dbxlResource.DbxlCredentials = credentials;
            m_dbxlAdmin = DbxlAdmin.Create(baseUrl);
            m_dbxlAdmin.DbxlCredentials = credentials;
            m_queryDB = QueryDB.Create(baseUrl);
            m_queryDB.DbxlCredentials = credentials;
        }

        public DbxlDocumentService DbxlDocumentService {
            get {
                return m_dbxlDocumentService;
            }
        }

        public AdUserInfo AdUserInfo {
            get {
                return m_adUserInfo;
            }
        }

        public DbxlResource DbxlResource {
            get {
                return m_dbxlResource;
            }
        }

        public DbxlAdmin DbxlAdmin {
            get {
                return m_dbxlAdmin;
            }
        }

        public QueryDB QueryDB {
            get {
                return m_queryDB;
            }
        }
    }
}

#pragma warning restore 1591
