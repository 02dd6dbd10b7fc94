/*
 * Gets the user's domains from the AdUserInfo.asmx service at the given URL by forwarding calls to
 * a proxy built from that URL, and copies any credentials set here onto that proxy.
 */
namespace Norrevik.Dbxl.Client {

    public class AdUserInfo : IAdUserInfo {

        private IDbxlAdUserInfo m_dbxlAdUserInfo;

        private AdUserInfo(string url) : base(url) {
            m_dbxlAdUserInfo = new IDbxlAdUserInfo(url);
        }

        public static AdUserInfo Create(string url) {
            return new AdUserInfo(url);
        }

        internal override DbxlCredentialInfo DbxlCredentials {
            get {
                return base.DbxlCredentials;
            }
            set {
                base.DbxlCredentials = value;
                // The proxy makes the actual call in GetMyDomains, so it must hold the same
                // credentials as this object.
                m_dbxlAdUserInfo.DbxlCredentials = value;
            }
        }

        public DomainInfo[] GetMyDomains() {
            return m_dbxlAdUserInfo.GetMyDomains();
        }

    }
}
