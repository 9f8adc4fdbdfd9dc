/*
 * Mirrors a WhatsApp template message request and its reply as plain property bags. whatsappmsg
 * holds a Template, which holds a Language and a list of Component, each with a list of Parameter,
 * and a Parameter may carry documents. response holds a list of Message statuses.
 */
using System.Collections.Generic;

namespace Restaurant.Model
{
    /// <summary>A WhatsApp template message as the Graph messages API takes it.</summary>
    public class whatsappmsg
    {
        public string messaging_product { get; set; }
        public string to { get; set; }
        public string type { get; set; }
        public Template template { get; set; }
    }

    public class Template
    {
        public string name { get; set; }
        public Language language { get; set; }
        /// <summary>
        /// No class sets defaults, so this list stays null until assigned.
        /// </summary>
        public List<Component> components { get; set; }
    }

    public class Language
    {
        public string code { get; set; }
    }

    public class Component
    {
        public string type { get; set; }
        public List<Parameter> parameters { get; set; }
    }

    public class Parameter
    {
        public string type { get; set; }
        public string text { get; set; }
        public documents document { get; set; }
    }

    public class documents
    {
        public string id { get; set; }
        public string filename { get; set; }
    }

    /// <summary>The Graph messages API's answer.</summary>
    public class response
    {
        public List<Message> messages { get; set; }
    }

    public class Message
    {
        public string message_status { get; set; }
    }
}
