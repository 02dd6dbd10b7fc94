/*
 * Configuration collection of mapping entries written as add elements, each keyed by its key
 * attribute and read by key through the indexer.
 */
using System.Configuration;

namespace Utilities
{
    [ConfigurationCollection(typeof(MappingInfoElement))]
    public sealed class MappingInfoCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new MappingInfoElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((MappingInfoElement)element).Key;
        }

        /// <summary>
        /// BasicMap with the element name add means entries are plain add elements, with no remove
        /// or clear directives.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.BasicMap;
            }
        }

        protected override string ElementName
        {
            get
            {
                return "add";
            }
        }

        public MappingInfoElement this[string key]
        {
            get
            {
                // BaseGet returns null for a key that is not present.
                return (MappingInfoElement)BaseGet(key);
            }
        }
    }
}
