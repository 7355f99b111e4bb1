/*
 * Base for every configuration setting, holding the var node, its path, name, type, lock flag and
 * display text. Create picks the subclass from the type attribute. Each subclass overrides Refresh
 * to read its value and Change_Parametr to open its edit form, which the control's button reaches
 * through button_Click.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cParametr
    {
        public XmlNode oNodeVar;
        public string sPath;
        public string sName;
        public string sLabelName;
        public string sType;
        public string sValue;
        public bool bLocked;

        public cParametr(XmlNode oNode)
        {
            oNodeVar = oNode;
            XmlAttribute oAttribName = oNode.Attributes["name"];
            XmlAttribute oAttribType = oNode.Attributes["type"];
            // When either attribute is missing, sName and sType stay null.
            if (oAttribName == null || oAttribType == null)  return;
            sName = oAttribName.InnerText;
            sType = oAttribType.InnerText;
        }

        public virtual void button_Click(object sender, EventArgs e)
        {
            sLabelName = sName;
            Change_Parametr();
        }

        /// <summary>
        /// The base version does nothing, so setting types without an override open no form.
        /// </summary>
        public virtual void Change_Parametr()
        {
        }

        public virtual void Refresh(XmlNode oNode)
        {
            sValue = "";
            oNodeVar = oNode;
            Refresh();
        }

        /// <summary>
        /// Reads the text of the node's last child. A node without children throws inside the try,
        /// which leaves sValue empty.
        /// </summary>
        public virtual void Refresh()
        {
            try
            {
                sValue = "";
                sValue = oNodeVar.LastChild.InnerText;
                if (sValue == null) sValue = "";
            }
            catch
            {
            }
        }

        public override string ToString()
        {
            return sValue;
        }

        static public cParametr Create(XmlNode oNode)
        {
            // Converter nodes, anything other than a var, and vars missing a name or type give
            // null. So do types not listed below, so callers must handle null.
            if (oNode.Name == "converter") return null;

            XmlAttribute oAttribName = oNode.Attributes["name"];
            XmlAttribute oAttribType = oNode.Attributes["type"];
            if (oNode.Name != "var") return null;
            if (oAttribName == null || oAttribType == null) return null;

            switch (oAttribType.InnerText)
            {
                case "string": return new cStringParam(oNode);
                case "integer": return new cIntegerParam(oNode);
                case "date": return new cDateParam(oNode);
                case "time": return new cTimeParam(oNode);
                case "datetime": return new cDateTimeParam(oNode);
                case "inttype": return new cIntTypeParam(oNode);
                case "boolean": return new cBooleanParam(oNode);
                case "timeduration": return new cTimeDurationParam(oNode);
                case "enum": return new cEnumParam(oNode);
                case "convertable": return new cConvertableParam(oNode);
            }

            return null;
        }

        /// <summary>
        /// True only when the first prop child is named "locked" and holds "t"; any missing piece
        /// ends in the catch and gives false.
        /// </summary>
        protected bool IsLocked(XmlNode oNode)
        {
            try
            {
                if (oNode["prop"].Attributes["name"].InnerText == "locked")
                {
                    if (oNode["prop"].InnerText == "t") return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
