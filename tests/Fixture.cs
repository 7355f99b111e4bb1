using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Logger.Tests
{
    /// <summary>
    /// One main window for all tests, as the program has: cDataManager, Logi and GM keep their
    /// state in statics, so a second MainForm would find the first one's rows.
    /// </summary>
    static class Fixture
    {
        static public string sConfig = ReadStub("logger-config.xml");
        static public string sFiles = ReadStub("logger-files.xml");
        static public MainForm Form = CreateForm();

        static private MainForm CreateForm()
        {
            Translate.eLang = Translate.eLanguages.Polish;
            MainForm oForm = new MainForm();
            oForm.Show();
            return oForm;
        }

        static public string ReadStub(string sName)
        {
            return System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs", sName));
        }

        /// <summary>
        /// What the load button does with the chosen file's text.
        /// </summary>
        static public void LoadConfig(string sXml)
        {
            cDataManager.LoadData(sXml);
            GM.DataRead();
        }

        static public void LoadFiles()
        {
            LoadConfig(sConfig);
            Logi.LoadData(sFiles);
        }

        /// <summary>
        /// A parameter made from the stand-in's var of that name in a document of its own.
        /// </summary>
        static public cParametr Parametr(string sName)
        {
            XmlDocument oDocument = new XmlDocument();
            oDocument.LoadXml(sConfig);
            cParametr oParam = cParametr.Create(oDocument.SelectSingleNode("//var[@name='" + sName + "']"));
            oParam.sLabelName = sName;
            return oParam;
        }

        static public T Field<T>(object oObject, string sName)
        {
            return (T)oObject.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oObject);
        }

        static public void Call(object oObject, string sName, params object[] oArgs)
        {
            oObject.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oObject, oArgs);
        }

        /// <summary>
        /// Runs oAction, closing each message box it shows; gives their captions.
        /// </summary>
        static public string[] Errors(Action oAction)
        {
            System.Collections.Generic.List<string> oCaptions = new System.Collections.Generic.List<string>();
            Timer oTimer = new Timer();
            oTimer.Interval = 50;
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oBox in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    oCaptions.Add(oBox.Text);
                    oBox.Close();
                }
            };
            oTimer.Start();
            try { oAction(); }
            finally { oTimer.Dispose(); }
            return oCaptions.ToArray();
        }

        static public string ValueText(cControlParametr oRow)
        {
            return oRow.oButton.Parent.Controls.OfType<TextBox>().Single().Text;
        }
    }
}
