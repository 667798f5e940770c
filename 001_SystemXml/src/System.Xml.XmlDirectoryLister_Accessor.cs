/*
 * Lets test code reach the private members of XmlDirectoryLister, which is loaded by name from the
 * System.Xml.Directory assembly, through MSTest's PrivateType and PrivateObject reflection
 * helpers. The static constructor resolves the shadowed type once into m_privateType. Static
 * wrappers call InvokeStatic on that type directly, while instance wrappers and the m_bUseDomCalls
 * property go through the PrivateObject held by BaseShadow. That means an accessor must first be
 * built around a target, usually through AttachShadow. Each wrapper packs argument types and
 * values into parallel arrays, invokes the member by name and casts the returned object.
 */
#pragma warning disable 1591

namespace System.Xml
{
    /// <summary>
    /// The attribute links this accessor to the shadowed type by its full name, given as a string.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("System.Xml.XmlDirectoryLister")]
    public class XmlDirectoryLister_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        /// <summary>
        /// Static, so one resolved type is shared by every accessor instance and every static
        /// wrapper.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        static XmlDirectoryLister_Accessor()
        {
            // The type is found from an assembly display name and a type name, both strings, so
            // any exception from this lookup is raised on first use of the accessor class.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("System.Xml.Directory, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "System.Xml.XmlDirectoryLister");
        }

        public XmlDirectoryLister_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// The target is wrapped together with the already resolved type, and instance calls then
        /// reflect on that object.
        /// </summary>
        public static XmlDirectoryLister_Accessor AttachShadow(object target)
        {
            return new XmlDirectoryLister_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// The number after @ matches the wrapped method's parameter count, here 1 and for
        /// addTextElement 4.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetXmlString@1")]
        public string GetXmlString(string strDirectory)
        {
            // The type array chooses the overload by signature and the value array supplies the
            // arguments, so index i in both must describe the same parameter.
            Type[] inParameters = new Type[1];
            object[] oParameters = new object[1];
            inParameters[0] = typeof(string);
            oParameters[0] = strDirectory;
            // The call goes to the wrapped instance by method name, and its object result is cast
            // back to the declared return type.
            return ((string)(m_privateObject.Invoke("GetXmlString", inParameters, oParameters)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetXmlDataset@1")]
        public System.Data.DataSet GetXmlDataset(string strDirectory)
        {
            Type[] inParameters = new Type[1];
            object[] oParameters = new object[1];
            inParameters[0] = typeof(string);
            oParameters[0] = strDirectory;
            return ((System.Data.DataSet)(m_privateObject.Invoke("GetXmlDataset", inParameters, oParameters)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetXmlDocument@1")]
        public XmlDocument GetXmlDocument(string strDirectory)
        {
            Type[] inParameters = new Type[1];
            object[] oParameters = new object[1];
            inParameters[0] = typeof(string);
            oParameters[0] = strDirectory;
            return ((XmlDocument)(m_privateObject.Invoke("GetXmlDocument", inParameters, oParameters)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetXml@1")]
        public XmlDocument GetXml(string strDirectory)
        {
            Type[] inParameters = new Type[1];
            object[] oParameters = new object[1];
            inParameters[0] = typeof(string);
            oParameters[0] = strDirectory;
            return ((XmlDocument)(m_privateObject.Invoke("GetXml", inParameters, oParameters)));
        }

        /// <summary>
        /// Static members need no instance, so they are invoked through the shared PrivateType
        /// rather than m_privateObject.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetXmlUsingDomCalls@1")]
        public static XmlDocument GetXmlUsingDomCalls(string strDirectory)
        {
            Type[] inParameters = new Type[1];
            object[] oParameters = new object[1];
            inParameters[0] = typeof(string);
            oParameters[0] = strDirectory;
            return ((XmlDocument)(m_privateType.InvokeStatic("GetXmlUsingDomCalls", inParameters, oParameters)));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("addTextElement@4")]
        public static void addTextElement(XmlDocument doc, XmlElement nodeParent, string strTag, string strValue)
        {
            // Four entries, in the same order as the method's parameters: document, parent
            // element, tag, value.
            Type[] inParameters = new Type[4];
            object[] oParameters = new object[4];
            inParameters[0] = typeof(XmlDocument);
            inParameters[1] = typeof(XmlElement);
            inParameters[2] = typeof(string);
            inParameters[3] = typeof(string);
            oParameters[0] = doc;
            oParameters[1] = nodeParent;
            oParameters[2] = strTag;
            oParameters[3] = strValue;
            // Any return value is discarded because the wrapper is void.
            m_privateType.InvokeStatic("addTextElement", inParameters, oParameters);
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetXmlUsingTextWriterClass@1")]
        public static XmlDocument GetXmlUsingTextWriterClass(string strDirectory)
        {
            Type[] inParameters = new Type[1];
            object[] oParameters = new object[1];
            inParameters[0] = typeof(string);
            oParameters[0] = strDirectory;
            return ((XmlDocument)(m_privateType.InvokeStatic("GetXmlUsingTextWriterClass", inParameters, oParameters)));
        }

        /// <summary>
        /// The property reaches the private field by name on each access, so reads and writes act
        /// on the live field of the wrapped instance.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("m_bUseDomCalls")]
        public bool m_bUseDomCalls
        {
            get
            {
                // The field value arrives boxed as object and is unboxed to bool here.
                return ((bool)(m_privateObject.GetField("m_bUseDomCalls")));
            }
            set
            {
                m_privateObject.SetField("m_bUseDomCalls", value);
            }
        }
    }
}
#pragma warning restore 1591
