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
}

#pragma warning restore 1591
