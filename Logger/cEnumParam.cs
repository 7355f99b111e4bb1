/*
 * Choice setting whose var node lists its options as "i" children that carry a value and a name.
 * The constructor maps each value to its label, replacing five known English names with translated
 * text. Refresh turns the stored value into its label, and FormEnum handles editing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace Logger
{
    public class cEnumParam : cParametr
    {
        public Dictionary<string, string> oDictionary = new Dictionary<string, string>();

        public cEnumParam(XmlNode oNode)
            : base(oNode)
        {
            XmlNodeList oEnumList = oNodeVar.ChildNodes;
            XmlAttribute oAttribName;
            XmlAttribute oAttribValue;

            foreach (XmlNode oEnum in oEnumList)
            {
                if (oEnum.Name != "i")
                    continue;
                oAttribName = oEnum.Attributes["name"];
                oAttribValue = oEnum.Attributes["value"];

                // Options lacking either attribute are ignored. A value listed twice makes Add
                // throw, so the constructor fails.
                if (oAttribName == null || oAttribValue == null)
                {
                    continue;
                }
                oDictionary.Add(oAttribValue.InnerText, TranslateLabel(oAttribName.InnerText));
            }
            Refresh(oNode);
        }

        public override void Refresh(XmlNode oNode)
        {
            oNodeVar = oNode;
            sValue = oNode.LastChild.InnerText;
            // For a value with no matching option, TryGetValue sets sValue to null, which is
            // turned into an empty string below.
            oDictionary.TryGetValue(sValue, out sValue);
            if (sValue == null) sValue = "";
        }


        public override void Change_Parametr()
        {
            FormEnum oForm = new FormEnum(this);
            oForm.ShowDialog();
        }

        public override string ToString()
        {
            return TranslateLabel(sValue);
        }

        /// <summary>
        /// Any name other than the five listed is returned unchanged.
        /// </summary>
        private string TranslateLabel(string sValue)
        {
            if (sValue == "Single run") return Translate.Tr("Zakończ logowanie");
            else if (sValue == "Circular") return Translate.Tr("Nadpisuj");
            else if (sValue == "Inactive") return Translate.Tr("Nieaktywne");
            else if (sValue == "Always active") return Translate.Tr("Zawsze aktywne");
            else if (sValue == "Active when logging") return Translate.Tr("Aktywne podczas logowania");
            else return sValue;

        }

    }
}
