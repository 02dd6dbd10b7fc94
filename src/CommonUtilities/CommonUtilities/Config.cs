/*
 * Reads application settings through ConfigurationManager and converts them to the types callers
 * need. Every lookup goes through GetKeyValue, which logs a missing key through LogInfo and
 * returns null. The typed getters then keep a caller-given default when a value is absent or does
 * not parse. Named configuration sections, including the mapping section, are fetched and cast
 * here, and the connection string and logging settings are exposed as static properties.
 */
using System;
using System.Configuration;
using System.Collections.Specialized;

namespace CommonUtilities
{
    public class Config
    {       
        public Config()
        {
            ReadConfigEntries();
        }

        public static void ReadConfigEntries()
        {			
			connectionString = GetKeyValue("SQLConnectionString");
        }

        //
        // get the Config value in boolean
        //
        public static bool GetBoolValueFromConfig(string key, bool defaultValue)
        {
            string value = GetKeyValue(key);
            bool returnValue = defaultValue;

            //
            // if the value from config is not null
            //
            if (value != null)
            {
                try
                {
                    returnValue = Boolean.Parse(value);
                }
                catch (Exception e)
                {

                    LogInfo.WriteLog("ERROR : could not get bool value for Key : " +
                        key + " Value : " + value + "error is : " + e);
                }
            }

            return returnValue;
        }

        /*
         * Get the value in Integer form
         */
        public static void GetIntValueFromConfig(ref int configParam, string key)
        {
            string value = GetKeyValue(key);

            if (value != null)
            {
                try
                {
                    configParam = Convert.ToInt32(value);
                }
                catch (Exception e)
                {

                    LogInfo.WriteLog("ERROR : could not get int value for Key : " +
                        key + " Value : " + value + "error is : " + e);
                }
            }
        }

        /// <summary>
        /// A key absent from appSettings is logged and returned as null; an empty setting comes
        /// back as an empty string without a log entry.
        /// </summary>
        public static string GetKeyValue(string key) {
			string value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                LogInfo.WriteLog("ERROR : could not get config info for : " + key);
            }

			return value;
		}

        public static int GetIntKeyValue(string key)
        {
            if (key == null)
            {
                LogInfo.WriteLog("ERROR: GetIntKeyValue was passed a null value");
            }

            string value = GetKeyValue(key);

            if (value == null)
            {
                LogInfo.WriteLog("ERROR: NULL value retrieved for key [" + key + "]");

            }

            // Surrounding spaces are trimmed before conversion, so " 30 " gives 30.
            return Convert.ToInt32(value.Trim());
        }

        /// <summary>
        /// GetSection returns null when the section is not declared, and null passes through the
        /// cast; a section built by a different handler type makes the cast throw.
        /// </summary>
        public static NameValueCollection GetNameValueCollectionFromConfigSection(string configSectionName)
        {
            NameValueCollection nameValueCollection = (NameValueCollection)
                      ConfigurationManager.GetSection(configSectionName);

            return nameValueCollection;
        }

        public static Utilities.MappingInfoSection GetMappingInfoSectionFromConfigSection(string configSectionName)
        {
            Utilities.MappingInfoSection mappingInfoSection = (Utilities.MappingInfoSection)
                      ConfigurationManager.GetSection(configSectionName);

            return mappingInfoSection;
        }

        private static string connectionString = null;
        
        private static int logLevel = 1;
        private static string logFilePath = String.Empty;
        private static bool writeToEventLog = false;

        public static string ConnectionString
        {
            get
            {
                // The setting is read again on every get, so a missing SQLConnectionString is
                // logged each time the property is used.
                return GetKeyValue("SQLConnectionString");
            }
        }
        
        // Property LogLevel
        // No arguments
        // Returns an Integer
        //
        // Description
        // 1 - CRITICAL - app error
        // 4 - INFO - writes to log file

        public static int LogLevel
        {
            // Returns logLevel, which starts at 1 and is not assigned anywhere else in this class;
            // LogInfo.WriteLog(int, string) compares message levels against it.
            get
            {
                return logLevel;
            }
        }

        // Property LogFilePath
        // No arguments
        // Returns a String
        //
        // Description
        // Webcast Log file Path

        public static string LogFilePath
        {
            get
            {
                return logFilePath;
            }
        }

        // Property WriteToEventLog
        // No arguments
        // Returns a Boolean
        //
        // Description
        // Whether to write to Event Log 

        public static Boolean WriteToEventLog
        {
            get
            {
                return writeToEventLog;
            }
        }
    }
}
