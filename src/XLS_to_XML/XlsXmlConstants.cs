/*
 * Holds a shared constant: the separator text of comma then space.
 */
namespace XLS_to_XML
{
    internal static class XlsXmlConstants
    {
        internal const string CommaSeparator = ", ";
    }    
}
