using System.Collections.Generic;
using System.Xml;
namespace WelveLio
{
    /// <summary>
    /// A configuration entry whose attributes are all stored as strings. The defaults are value "",
    /// editable "true", final "false", visible "true", label "" and type "".
    /// </summary>
    public class Variable
    {
        public Dictionary<string, string> properties;
        private bool _inConfigFile = false;

        public bool InConfigFile
        {
            get { return _inConfigFile; }
            set { _inConfigFile = value; }
        }

        public string Value
        {
            // Throws KeyNotFoundException if "value" was removed from the public dictionary,
            // whereas getAttribute would return "".
            get { return properties["value"]; }
            set { setAttribute("value", value); }
        }

        private string _visible = "true";
        private string _editable = "true";
        private string _final = "false";
        private string _type = "";
        private string _label = "";
        private string _value = "";

        public DataInput dataInput;// - The control group (label + textbox, or label + combobox, etc.) for this Variable

        /// <summary>
        /// Constructor for a Variable - initialize the dictionary and set the initial fields
        /// </summary>
        public Variable()
        {
            properties = new Dictionary<string, string>();

            properties["value"] = _value;
            properties["editable"] = _editable;
            properties["final"] = _final;
            properties["visible"] = _visible;
            properties["label"] = _label;
            properties["type"] = _type;
        }

        /// <summary>
        /// Simple accesor method to set the value of a varible. 
        /// This was mainly added for clarity.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void setAttribute(string name, object value)
        {
            // Stores value.ToString(), so a null value throws. A bool is stored as "True" or
            // "False", which bool.Parse reads back.
            properties[name] = value.ToString();
        }

        /// <summary>
        /// Simple accessor method to return an attribute value as a string from the properties dictionary
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string getAttribute(string name)
        {
            if (properties.ContainsKey(name))
            { return properties[name]; }
            else 
            { return ""; }
        }

        public bool hasAttribute(string name)
        {
            return properties.ContainsKey(name);
        }

        
        /// <summary>
        /// Return the value of the variable as if it were a boolean - 
        /// it has an editable field in the XML configuration file
        /// </summary>
        /// <returns></returns>
        public bool isEditable()
        {
            // bool.Parse accepts only true or false, in any case, and throws FormatException on
            // other text from the XML such as "yes".
            if (properties.ContainsKey("editable"))
            { return bool.Parse(properties["editable"]); }
            else
            { return bool.Parse(_editable); }
        }

        /// <summary>
        /// Return the value of the variable as if it were a boolean -
        /// This variable has a final field in the XML configuration file
        /// </summary>
        /// <returns></returns>
        public bool isFinal()
        {
            if (properties.ContainsKey("final"))
            { return bool.Parse(properties["final"]); }
            else
            { return bool.Parse(_final); }
        }

        /// <summary>
        /// Return the value of the variable as if it were a boolean
        /// </summary>
        /// <returns></returns>
        public bool isVisible()
        {
            if (properties.ContainsKey("visible"))
            { return bool.Parse(properties["visible"]); }
            else
            { return bool.Parse(_visible); }
        }

        /// <summary>
        /// This method is one of the entry points from the XML parser
        /// This sets the required attributes from the XML document
        /// </summary>
        /// <param name="XmlNode">The cXML node form the XML parser</param>
        public void buildFromXmlNode(XmlNode XmlNode)
        {
            // XML attributes overwrite the defaults, and any other attribute names are added as
            // well. Attributes is null for non-element nodes, which makes the loop throw.
            _inConfigFile = true;
            foreach (XmlAttribute attrib in XmlNode.Attributes)
            {
                setAttribute(attrib.Name, attrib.Value);
            }

            
        }

        //Disable the control associated with this instance for editing
        public void disableControl()
        {
            // dataInput must be assigned before either of these methods is called.
            dataInput.input.Enabled = false;
        }

        //Enable the control associated with this instance for editing
        public void enableControl()
        {
            // A variable that is not editable is never re-enabled.
            if (isEditable())
            {
                dataInput.input.Enabled = true;
            }
        }

    }
}
