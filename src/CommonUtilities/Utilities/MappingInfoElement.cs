/*
 * One mapping entry from configuration: a required, unique key and a required value, plus optional
 * nillable and specialValue flags and a type string. Each is stored in the base element's property
 * bag under its attribute name.
 */
using System;
using System.Configuration;

namespace Utilities
{
    public sealed class MappingInfoElement : System.Configuration.ConfigurationElement
    {

        /// <summary>
        /// The collection uses this value as the element key. A missing key attribute makes loading
        /// the section fail.
        /// </summary>
        [ConfigurationProperty("key",
            IsKey = true,
            IsRequired = true)]
        public string Key
        {
            get
            {
                return (string)base["key"];
            }
            set
            {
                base["key"] = value;
            }
        }

        [ConfigurationProperty("value",
            IsKey = false,
            IsRequired = true)]
        public string Value
        {
            get
            {
                return (string)base["value"];
            }
            set
            {
                base["value"] = value;
            }
        }

        /// <summary>
        /// When the attribute is omitted the flag reads as false, the default for a value-type
        /// property with no DefaultValue given; the same holds for specialValue.
        /// </summary>
        [ConfigurationProperty("nillable",
            IsKey = false,
            IsRequired = false)]
        public Boolean Nillable
        {
            get
            {
                return (Boolean)base["nillable"];
            }
            set
            {
                base["nillable"] = value;
            }
        }

        /// <summary>
        /// The attribute is named type in the file but exposed as NodeType.
        /// </summary>
        [ConfigurationProperty("type",
            IsKey = false,
            IsRequired = false)]
        public string NodeType
        {
            get
            {
                return (string)base["type"];
            }
            set
            {
                base["type"] = value;
            }
        }

        [ConfigurationProperty("specialValue",
            IsKey = false,
            IsRequired = false)]
        public Boolean SpecialValue
        {
            get
            {
                return (Boolean)base["specialValue"];
            }
            set
            {
                base["specialValue"] = value;
            }
        }

    }
}
