/*
 * Loads the logger configuration XML and turns it into a Windows Forms layout of group boxes and
 * parameter controls, with all state held in static fields. A response is loaded with LoadData, or
 * a file with LoadFile, and Parse picks out the units and commands sections. CreateControl_Group
 * walks one named group of tploggerdata and builds or refreshes a cParametr and a cControlParametr
 * for each var, keyed by a slash-separated path. AssignParameters then links each control to the
 * parameter with the same path and hooks its button, and RefreshControls updates every control.
 * Calling CreateControl_Group again with new data refreshes the existing parameters in place
 * instead of adding their controls twice.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Logger
{
    class cDataManager
    {
        static public XmlDocument oXmlDocument = new XmlDocument();
        static public XmlDocument oXmlDocFullInfo = new XmlDocument();
        static public XmlDocument oXmlDocDiffInfo = new XmlDocument();
        static public XmlDocument oXmlDocErrors = new XmlDocument();
        static public XmlDocument oXmlDocHiddenConf = new XmlDocument();
        static public List<cParametr> oParametrList = new List<cParametr>();
        static public List<cControlParametr> oControlList = new List<cControlParametr>();
        static public XElement xmlTree;
        static public XmlNode oNode_Units;
        static public XmlNode oNode_Commands;

        /// <summary>
        /// False, with an error shown, when the response can't be read; the caller then leaves the
        /// settings shown as they are.
        /// </summary>
        static public bool LoadData(string sResponse)
        {
            try
            {
                // With the resolver turned off, the parser doesn't fetch external DTDs or entities
                // named in the response.
                oXmlDocument.XmlResolver = null;
                oXmlDocument.LoadXml(sResponse);
                // The same text is also kept as an XElement tree; LoadFile doesn't update this
                // tree.
                xmlTree = XElement.Parse(sResponse);
                return true;
            }
            catch
            {
                MessageBox.Show(Translate.Tr("Nie udało się wczytać konfiguracji"), Translate.Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        static public void LoadFile(string sFileName)
        {
            oXmlDocument.XmlResolver = null;
            // Unlike in LoadData, load errors here are not caught and reach the caller.
            oXmlDocument.Load(sFileName);
        }

        static public void Parse()
        {
            string sPath = "//tploggerconf/units";
            // Both fields become null when their section is missing.
            oNode_Units = oXmlDocument.SelectSingleNode(sPath);
            sPath = "//tploggerconf/commands";
            oNode_Commands = oXmlDocument.SelectSingleNode(sPath);
        }

        static public void CreateControl_Group(Control oControl, string sGroup)
        {
            string sPath = "//tploggerdata/node";
            XmlNode oNode = null;
            // Only the first top-level node whose name attribute equals the group is used; when
            // nothing matches, nothing is built.
            foreach (XmlNode oCandidate in oXmlDocument.SelectNodes(sPath))
            {
                XmlAttribute oAttribName = oCandidate.Attributes["name"];
                if (oAttribName != null && oAttribName.InnerText == sGroup)
                {
                    oNode = oCandidate;
                    break;
                }
            }
            if (oNode == null) return;
            // Lock level 0 means no ancestor has set a lock yet, so the top-level children read
            // their own.
            Analyze_Node(oControl, oNode, sGroup, 0);
        }

        /// <summary>
        /// Walks the children of one node and recurses into child nodes. A path is the parent path
        /// plus "/" plus the name, so var "Date" in node "Clock" of group "Main" gets
        /// "Main/Clock/Date", the key used by FindControl, FindParametr and AssignParameters.
        /// iLocked is 0 when undecided, 1 when locked and 2 when unlocked, as returned by Locked.
        /// Children without a name attribute are skipped.
        /// </summary>
        static void Analyze_Node(Control oControl, XmlNode oNodeList, string sKey, int iLocked)
        {
            string sNodeName;
            string sName;
            string sPath;
            XmlAttributeCollection oAttribList;
            XmlAttribute oAttribName;
            Control oTmpCtrl;
            cControlParametr oControlParam;
            Control oTmp;
            cParametr oParam;
            int iNodeLocked;

            foreach (XmlNode oNode in oNodeList)
            {
                sNodeName = oNode.Name;
                sName = "";

                oAttribList = oNode.Attributes;
                oAttribName = oAttribList["name"];
                if (oAttribName == null) continue;

                sName = oAttribName.InnerText;
                sPath = sKey + "/" + sName;
                // Each node or var starts from the lock handed down to it, not from a sibling's.
                iNodeLocked = iLocked;
                // Once an ancestor has decided the lock, it holds for the whole subtree: under a
                // node marked "f", a var marked "t" is still unlocked.
                if (iNodeLocked == 0) iNodeLocked = Locked(oNode);

                if (sNodeName == "node")
                {
                    oTmpCtrl = null;
                    oControlParam = FindControl(sPath);
                    // An existing group keeps its controls and oTmpCtrl stays null. The recursion
                    // below then only refreshes vars it already knows and skips new ones.
                    if (oControlParam == null)
                    {
                        // The control left in oTmpCtrl becomes the parent of the group's children.
                        oTmp = cControlParametr.CreateGroupBox(sName, ref oTmpCtrl);
                        oControlParam = new cControlParametr("Węzeł");
                        oControlParam.sPath = sPath;
                        oControlList.Add(oControlParam);
                        oControl.Controls.Add(oTmp);
                    }
                    Analyze_Node(oTmpCtrl, oNode, sPath, iNodeLocked);
                }
                else if (sNodeName == "var")
                {
                    oParam = FindParametr(sPath);

                    if (oParam != null)
                    {
                        oParam.Refresh(oNode);
                    }
                    else
                    {
                        // Null for unsupported types or a missing name or type, in which case the
                        // var is skipped.
                        oParam = cParametr.Create(oNode);
                        if (oParam == null)
                        {
                            continue;
                        }

                        if (oControl == null)
                        {
                            continue;
                        }

                        // Only an explicit "f" lock makes a var editable; with no lock prop
                        // anywhere on its way, it stays locked.
                        if (iNodeLocked == 2) oParam.bLocked = false;
                        else oParam.bLocked = true;
                        oParam.sPath = sPath;

                        oParam.Refresh(oNode);

                        oParametrList.Add(oParam);
                        // The control gets the same path as the parameter so that AssignParameters
                        // can pair them later.
                        oControlParam = new cControlParametr(sName);
                        oControlParam.CreateControl(sName);
                        oControlParam.CreateButton();
                        oControlParam.sPath = sPath;
                        oControlParam.bSizeable = true;
                        oControlParam.Add(oControl);
                        oControlList.Add(oControlParam);
                    }
                }

            }           

        }

        /// <summary>
        /// Linear search that returns the first control with the given path, or null; FindParametr
        /// works the same way over the parameters.
        /// </summary>
        static public cControlParametr FindControl(string sPath)
        {
            foreach (cControlParametr oParam in oControlList)
            {
                if (oParam.sPath == sPath) return oParam;
            }
            return null;
        }

        static public cParametr FindParametr(string sPath)
        {
            foreach (cParametr oParam in oParametrList)
            {
                if (oParam.sPath == sPath) return oParam;
            }
            return null;
        }



        static public void AssignParameters()
        {
            foreach (cControlParametr oControlParam in oControlList)
            {
                // Unhooking before relinking keeps repeated calls from attaching the click handler
                // more than once.
                if (oControlParam.oParametr != null)
                {
                    if (oControlParam.oButton != null) oControlParam.oButton.Click -= oControlParam.button_Click;
                    oControlParam.oParametr = null;
                }
                // Controls with an empty path are left unlinked.
                if (oControlParam.sPath == "") continue;
                foreach (cParametr oParam in oParametrList)
                {
                    if (oControlParam.sPath == oParam.sPath)
                    {
                        oControlParam.oParametr = oParam;
                        if (oControlParam.oButton != null) oControlParam.oButton.Click += oControlParam.button_Click;
                    }
                }
            }
        }

        static public void RefreshControls(bool bEnable)
        {
            foreach (cControlParametr oControlParam in oControlList)
            {
                oControlParam.Refresh(bEnable);
            }
        }

        /// <summary>
        /// Reads the lock flag from the node's first prop child only. It returns 1 for text "t" and
        /// 2 for "f". It returns 0 when that child is missing, isn't named "locked", or holds
        /// anything else. A locked prop that follows another prop is not seen.
        /// </summary>
        static public int Locked(XmlNode oNode)
        {
            XmlNode oTmp = oNode["prop"];
            if (oTmp == null) return 0;

            XmlAttribute oAttrib = oTmp.Attributes["name"];
            if (oAttrib == null) return 0;
            if (oAttrib.InnerText != "locked") return 0;
            if (oTmp.InnerText == "t") return 1;
            if (oTmp.InnerText == "f") return 2;
            return 0;
        }
    }
}
