/*
 * Configuration section whose unnamed default collection lets add entries sit directly inside the
 * section element.
 */
using System.Configuration;
using System.Web;

namespace Utilities
{
    public class MappingInfoSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public MappingInfoCollection MappingInfoCollection
        {
            get
            {
                return (MappingInfoCollection)this[""];
            }
        }
    }
}
