/*
 * Shared message texts for reporting bad input such as an invalid XML document, an invalid
 * SqlCommand object or an out-of-order or too wide date range.
 */
using System;

namespace CommonUtilities
{
    public class CommonStrings
    {
        public const string InvalidXmlDoc = "Invalid XmlDoc given";
        public const string InvalidSqlCommandObject = "Invalid SqlCommand Object";
        public const string DateRangeGreaterThanExpected = "Date Range Greater Than Expected";
        public const string StartDateGreaterThanEndDate = "Start Date Greater Than End Date";
    }
}
