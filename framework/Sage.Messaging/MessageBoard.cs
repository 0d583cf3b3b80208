using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// A receiver of the messages routed to it. It returns the inner XML of its response (or null); throwing fails the message for it.
    /// </summary>
    public interface IMessageTarget
    {
        string ReceiveMessage(XmlElement typeDescriptor, object data);
    }

    /// <summary>
    /// Called with the responses of a posted message.
    /// </summary>
    public interface IPostMessageReturn
    {
        void MessageReturned(string responses);
    }

    /// <summary>
    /// Keeps the responses of a posted message.
    /// </summary>
    public class PostMessageReturnImpl : IPostMessageReturn
    {
        public string Responses { get; private set; }

        public void MessageReturned(string responses)
        {
            Responses = responses;
        }
    }

    /// <summary>
    /// A board that hands each message (a <see cref="MessageTypeDescriptor"/>'s XML) to the targets registered for its MessageId
    /// and returns their responses as <c>&lt;MessageResponses&gt;</c> of <c>&lt;Success&gt;</c> and <c>&lt;Failure Message=""/&gt;</c> elements.
    /// </summary>
    public interface IMessageBoard
    {
        RoutingCatalog RoutingCatalogPersist { get; }

        string SendMessage(string typeDescriptorXml, object data);

        void PostMessage(string typeDescriptorXml, object data, IPostMessageReturn messageReturn);
    }

    /// <summary>
    /// The targets of each message id.
    /// </summary>
    public class RoutingCatalog
    {
        private readonly Dictionary<string, List<IMessageTarget>> _targets = new Dictionary<string, List<IMessageTarget>>();

        public void Register(string messageId, IMessageTarget target)
        {
            List<IMessageTarget> targets;
            if (!_targets.TryGetValue(messageId, out targets))
            {
                _targets[messageId] = targets = new List<IMessageTarget>();
            }
            targets.Add(target);
        }

        /// <summary>
        /// Registers the targets a routing file names: <c>&lt;Route MessageId="" Target="type, assembly"/&gt;</c> elements, one
        /// target object per type.
        /// </summary>
        public void LoadFrom(string path)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            Dictionary<string, IMessageTarget> created = new Dictionary<string, IMessageTarget>();
            foreach (XmlElement route in document.DocumentElement.SelectNodes("Route"))
            {
                string typeName = route.GetAttribute("Target");
                IMessageTarget target;
                if (!created.TryGetValue(typeName, out target))
                {
                    created[typeName] = target = (IMessageTarget)Activator.CreateInstance(Type.GetType(typeName, true));
                }
                Register(route.GetAttribute("MessageId"), target);
            }
        }

        internal IEnumerable<IMessageTarget> TargetsOf(string messageId)
        {
            List<IMessageTarget> targets;
            return _targets.TryGetValue(messageId, out targets) ? targets.ToArray() : new IMessageTarget[0];
        }
    }

    /// <summary>
    /// A message board that delivers in the caller's thread.
    /// </summary>
    public class MessageBoard : IMessageBoard
    {
        private readonly RoutingCatalog _catalog = new RoutingCatalog();

        public RoutingCatalog RoutingCatalogPersist
        {
            get { return _catalog; }
        }

        public string SendMessage(string typeDescriptorXml, object data)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(typeDescriptorXml);
            StringBuilder responses = new StringBuilder("<MessageResponses>");
            foreach (IMessageTarget target in _catalog.TargetsOf(document.DocumentElement.GetAttribute("MessageId")))
            {
                try
                {
                    responses.Append("<Success>").Append(target.ReceiveMessage(document.DocumentElement, data)).Append("</Success>");
                }
                catch (Exception exception)
                {
                    responses.AppendFormat("<Failure Message=\"{0}\"/>", SecurityElement.Escape(exception.Message));
                }
            }
            return responses.Append("</MessageResponses>").ToString();
        }

        public void PostMessage(string typeDescriptorXml, object data, IPostMessageReturn messageReturn)
        {
            string responses = SendMessage(typeDescriptorXml, data);
            if (messageReturn != null)
            {
                messageReturn.MessageReturned(responses);
            }
        }
    }

    /// <summary>
    /// A message: its id, and the XML it carries.
    /// </summary>
    public class MessageTypeDescriptor
    {
        private readonly string _messageId;

        public MessageTypeDescriptor(string messageId)
        {
            _messageId = messageId;
        }

        public string ExtendedXml { get; set; }

        public string Xml
        {
            get { return string.Format("<MessageTypeDescriptor MessageId=\"{0}\">{1}</MessageTypeDescriptor>", SecurityElement.Escape(_messageId), ExtendedXml); }
        }
    }

    /// <summary>
    /// One target's response: its <c>&lt;Success&gt;</c> or <c>&lt;Failure&gt;</c> element.
    /// </summary>
    public interface IMessageResponse
    {
        string Xml { get; }
    }

    /// <summary>
    /// The responses of one kind.
    /// </summary>
    public class MessageResponses
    {
        private readonly List<IMessageResponse> _responses = new List<IMessageResponse>();

        public int Count
        {
            get { return _responses.Count; }
        }

        public IMessageResponse Item(int index)
        {
            return _responses[index];
        }

        internal void Add(IMessageResponse response)
        {
            _responses.Add(response);
        }
    }

    /// <summary>
    /// The responses that <see cref="IMessageBoard.SendMessage"/> returned.
    /// </summary>
    public class MessageResponseCollection
    {
        private sealed class Response : IMessageResponse
        {
            public string Xml { get; set; }
        }

        private readonly MessageResponses _successes = new MessageResponses();

        public MessageResponseCollection(string responsesXml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(responsesXml);
            foreach (XmlElement response in document.DocumentElement.SelectNodes("Success"))
            {
                _successes.Add(new Response { Xml = response.OuterXml });
            }
        }

        public int SuccessCount
        {
            get { return _successes.Count; }
        }

        public MessageResponses Successes
        {
            get { return _successes; }
        }
    }
}
