// Stands in for the ASP.NET (.asmx) SOAP 1.1 document/literal plumbing of the DBXL server: it reads a
// call's parameter elements and writes its response elements with XmlSerializers built from the
// client proxies' own attributes in Norrevik.Dbxl.Client ([SoapDocumentMethod], parameter and
// return [XmlElement]/[XmlArrayItem]), so both sides name and serialize every element alike.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Norrevik.Dbxl.Client;

namespace DbxlServer
{
    /// <summary>The request and response serializers of one operation, taken from its proxy method.</summary>
    internal class SoapCall
    {
        private static readonly Type[] Proxies =
        {
            typeof(IDbxlDocumentService), typeof(IAdminService), typeof(IDbxlResource),
            typeof(IDbxlAdUserInfo), typeof(IQueryDBService)
        };
        private static readonly Dictionary<string, SoapCall> Cache = new Dictionary<string, SoapCall>();

        public XmlSerializer Request;
        public XmlSerializer Response;
        /// <summary>The types of the response's values: the return value and then each out parameter.</summary>
        private Type[] _responseTypes;
        public bool ReturnsStatus;

        /// <summary>The wrapped document/literal proxy method named operation, or null.</summary>
        public static SoapCall Find(string operation)
        {
            SoapCall call;
            if (Cache.TryGetValue(operation, out call))
                return call;
            foreach (Type proxy in Proxies)
            {
                foreach (MethodInfo method in proxy.GetMethods())
                {
                    SoapDocumentMethodAttribute soap = method.Name != operation ? null :
                        (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(method, typeof(SoapDocumentMethodAttribute));
                    if (call == null && soap != null && soap.ParameterStyle == SoapParameterStyle.Wrapped)
                    {
                        WebServiceBindingAttribute binding =
                            (WebServiceBindingAttribute)Attribute.GetCustomAttribute(proxy, typeof(WebServiceBindingAttribute));
                        call = new SoapCall(method, soap, binding.Namespace);
                    }
                }
            }
            Cache[operation] = call;
            return call;
        }

        private SoapCall(MethodInfo method, SoapDocumentMethodAttribute soap, string bindingNamespace)
        {
            List<XmlReflectionMember> inputs = new List<XmlReflectionMember>();
            List<XmlReflectionMember> outputs = new List<XmlReflectionMember>();
            if (method.ReturnType != typeof(void))
            {
                outputs.Add(Member(method.Name + "Result", method.ReturnType, method.ReturnTypeCustomAttributes));
            }
            foreach (ParameterInfo parameter in method.GetParameters())
            {
                Type type = parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType;
                XmlReflectionMember member = Member(parameter.Name, type, parameter);
                if (!parameter.IsOut)
                    inputs.Add(member);
                if (parameter.ParameterType.IsByRef)
                    outputs.Add(member);
            }
            XmlReflectionImporter importer = new XmlReflectionImporter(bindingNamespace);
            XmlSerializer[] serializers = XmlSerializer.FromMappings(new XmlMapping[]
            {
                importer.ImportMembersMapping(method.Name, soap.RequestNamespace, inputs.ToArray(), true),
                importer.ImportMembersMapping(method.Name + "Response", soap.ResponseNamespace, outputs.ToArray(), true)
            });
            Request = serializers[0];
            Response = serializers[1];
            _responseTypes = outputs.ConvertAll(m => m.MemberType).ToArray();
            ReturnsStatus = method.ReturnType == typeof(StatusInfo);
        }

        /// <summary>The response of a failed call: its status, and empty out values.</summary>
        public object[] Failed(StatusInfo status)
        {
            object[] results = Array.ConvertAll(_responseTypes, t => t.IsValueType ? Activator.CreateInstance(t) : null);
            results[0] = status;
            return results;
        }

        private static XmlReflectionMember Member(string name, Type type, ICustomAttributeProvider attributes)
        {
            XmlReflectionMember member = new XmlReflectionMember();
            member.MemberName = name;
            member.MemberType = type;
            member.XmlAttributes = new XmlAttributes(attributes);
            return member;
        }
    }
}
