using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Sage.UI.AppShell
{
    /// <summary>
    /// An attribute of a policy's info element in the task folder's XML.
    /// </summary>
    public class PolicyAttributeBase
    {
        protected PolicyAttributeBase(string name, bool required)
        {
            Name = name;
            Required = required;
        }

        public string Name { get; private set; }

        /// <summary>
        /// True when the XML must give the attribute.
        /// </summary>
        public bool Required { get; private set; }

        /// <summary>
        /// The attribute's value, read from the XML.
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// A policy attribute that the XML must give.
    /// </summary>
    public class RequiredPolicyAttribute : PolicyAttributeBase
    {
        public RequiredPolicyAttribute(string name)
            : base(name, true)
        {
        }
    }

    /// <summary>
    /// A task policy configured by one info element of the task folder's XML, whose attributes it lists in
    /// <see cref="AttributeList"/>.
    /// </summary>
    public abstract class BasicPolicyWithInfo
    {
        private readonly string m_infoElementName;

        protected BasicPolicyWithInfo(string infoElementName)
        {
            m_infoElementName = infoElementName;
            AttributeList = new ArrayList();
        }

        /// <summary>
        /// The policy's attributes (<see cref="PolicyAttributeBase"/>), by the index <c>Add</c> returned.
        /// </summary>
        protected ArrayList AttributeList { get; private set; }

        /// <summary>
        /// Reads the attributes from the policy's info element in <paramref name="xmlInfo"/>; a required one that
        /// is missing throws.
        /// </summary>
        public virtual void DoInitializeFromXml(IAppShell appshell, string xmlInfo)
        {
            XElement info = XElement.Parse(xmlInfo).DescendantsAndSelf(m_infoElementName).FirstOrDefault();
            foreach (PolicyAttributeBase attribute in AttributeList)
            {
                XAttribute value = info == null ? null : info.Attribute(attribute.Name);
                if (value == null && attribute.Required)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The policy's {0} element needs the attribute {1}.", m_infoElementName, attribute.Name));
                }
                attribute.Value = value == null ? attribute.Value : value.Value;
            }
        }

        public abstract string GetPolicyDescription(bool turnOn);

        protected abstract bool PolicyValue();
    }
}
