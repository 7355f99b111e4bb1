/*
 * Links three WinForms controls to a shared static list of File objects parsed from an XML
 * response. Init must run first, since every other method uses the stored controls. LoadData
 * parses the response into oFiles and fills the files list; selecting an entry fills the info box
 * and data list from the matching File. iLastIndex carries the selection across reloads. GetData
 * takes a second path, decoding one file straight from the stored document into preformatted rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Xml;

namespace Logger
{
    
  class Logi
  {
    /// <summary>
    /// Kept in the same order as oListBoxFiles items, because the selection handler indexes this
    /// list by the list box index.
    /// </summary>
    public static List<File> oFiles = new List<File>();
    /// <summary>
    /// Holds the last parsed response so GetData can read a file from it again.
    /// </summary>
    private static XmlDocument oXmlDocument = new XmlDocument();
    private static ListBox oListBoxFiles;
    private static TextBox oTextBoxInfo;
    private static ListBox oListBoxData;
    public static int iLastIndex = -1;

    /// <summary>
    /// Builds one sample file with 100 sensor-0 readings. The time is advanced before each reading,
    /// so the first one falls 10 s after the start (13:23:28).
    /// </summary>
    public static void GenerateData()
    {
      File oFile = new File();
      oFile.sLoggerName = "Nazwa Loggera";
      oFile.sSerialNumber = "1223";
      oFile.oStartDateTime = new DateTime(2013,02,27,13,23,18);
      oFile.oTimeSpan = new TimeSpan(0,0,0,10,0);
      oFile.sStart = "b";
      oFile.sStop = "c";
      oFile.oLogs = new List<Log>();

      DateTime oDateTime = new DateTime(oFile.oStartDateTime.Ticks);
      // Create random generator
      Random oRandom = new Random();

      for (int i = 0; i < 100; i++)
      {
        Log oLog = new Log();
        oLog.iCount = i + 1;
        oDateTime += oFile.oTimeSpan;
        oLog.oDateTime = oDateTime;
        // Next(200, 300) returns 200 to 299, giving values from 20.0 to 29.9.
        oLog.fSensor0 = oRandom.Next(200, 300) / 10f;
        oFile.oLogs.Add(oLog);
      }



    oFiles.Add(oFile);

    oListBoxFiles.Items.Clear();
    oListBoxFiles.Items.AddRange(oFiles.ToArray());


    // A still-valid previous index is selected again, which raises SelectedIndexChanged and so
    // refreshes the info box and data list.
    if (iLastIndex < oListBoxFiles.Items.Count && iLastIndex != -1)
      oListBoxFiles.SelectedIndex = iLastIndex;  
  }

    public static void Init(ListBox oListBoxFiles, TextBox oTextBoxInfo, ListBox oListBoxData)
    {
      Logi.oListBoxFiles = oListBoxFiles;
      // Each call adds another subscription, so calling Init more than once runs the handler
      // several times per change.
      oListBoxFiles.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
      Logi.oTextBoxInfo = oTextBoxInfo;
      Logi.oListBoxData = oListBoxData;
    }

    //--------------------------------------------------------------------------------
    // Clear all actual data
    //--------------------------------------------------------------------------------
    public static void Reset()
    {
      oFiles.Clear();
      oListBoxFiles.Items.Clear();
      oListBoxData.Items.Clear();
      oTextBoxInfo.Clear();
    }

    //--------------------------------------------------------------------------------
    // Sets List of Files and Info about Logger
    //--------------------------------------------------------------------------------
    public static void LoadData(string sResponse)
    {
      if (sResponse == null)
        return;

      try
      {
        // With no resolver, external DTDs and entities are not fetched while parsing.
        oXmlDocument.XmlResolver = null;
        oXmlDocument.LoadXml(sResponse);

        oFiles.Clear();
        oListBoxFiles.Items.Clear();
        oListBoxData.Items.Clear();
        oTextBoxInfo.Clear();

        // Matches "file" elements at any depth, in document order.
        XmlNodeList oXmlNodeList = oXmlDocument.GetElementsByTagName("file");
        int i = 1;

        foreach (XmlNode oXmlNode in oXmlNodeList)
        {
          File oFile = new File();
          oFile.iCount = i++;

          // Every file gets the same logger name and serial number, taken from Global.
          oFile.sLoggerName = Global.oLoggerName.oParametr.ToString();
          oFile.sSerialNumber = Global.oSerialNumber.oParametr.ToString();
          
          oFile.oStartDateTime = GetStartDateTime(oXmlNode);
          oFile.oTimeSpan = GetDuration(oXmlNode);

          oFile.oLogs = GetLogs(oXmlNode, oFile.oStartDateTime, oFile.oTimeSpan);

          // The stop time is the last reading's time: start 12:00:00, interval 10 s and 3 readings
          // give 12:00:20, because the first reading sits at the start.
          if (oFile.oLogs.Count > 0)
          {
            Log oLog = oFile.oLogs[oFile.oLogs.Count - 1];
            oFile.oStopDateTime = oLog.oDateTime;
          }
          else
            oFile.oStopDateTime = oFile.oStartDateTime;


          // The file is added before evStart, evStop and sensors are read. If one of them is
          // missing, the exception ends the loop and the catch empties oFiles again, since the
          // list box is refilled only after the loop.
          oFiles.Add(oFile);
          
          oFile.sStart = oXmlNode.SelectSingleNode("evStart").InnerText;
          oFile.sStop = oXmlNode.SelectSingleNode("evStop").InnerText;
          string sSensors = oXmlNode.SelectSingleNode("sensors").InnerText;
          // A non-numeric value throws FormatException, which the catch handles.
          oFile.iSensors = Convert.ToInt32(sSensors);

        }

        oListBoxFiles.Items.Clear();
        oListBoxFiles.Items.AddRange(oFiles.ToArray());

        if (iLastIndex < oListBoxFiles.Items.Count && iLastIndex != -1)
          oListBoxFiles.SelectedIndex = iLastIndex;
      }
      catch
      {
        // After a malformed response both lists still hold the previous files; after a bad file
        // the list box is empty and oFiles is emptied to match it.
        if (oListBoxFiles.Items.Count == 0) oFiles.Clear();
        MessageBox.Show(Translate.Tr("Nie udało się wczytać odczytów"), Translate.Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Both lists must share their order, because the File is looked up by the list box index.
    /// </summary>
    private static void listBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      iLastIndex = oListBoxFiles.SelectedIndex;

      if (iLastIndex == -1)
      {
        oListBoxData.Items.Clear();
        oTextBoxInfo.Clear();
      }
      else
      {
        File oFile = oFiles[oListBoxFiles.SelectedIndex];

        oTextBoxInfo.Text = oFile.GetInfo();
        oTextBoxInfo.Refresh();

        oListBoxData.Items.Clear();
        oListBoxData.Items.AddRange(oFile.oLogs.ToArray());
      }
    }

    /// <summary>
    /// A missing child element throws NullReferenceException, and out-of-range values throw from
    /// the DateTime constructor; callers catch both.
    /// </summary>
    private static DateTime GetStartDateTime(XmlNode oFileNode)
    {
      // Get file start date & time
      XmlNode oNodeTime = oFileNode.SelectSingleNode("time");
      int iYear = Convert.ToInt32(oNodeTime["year"].InnerText);
      int iMonth = Convert.ToInt32(oNodeTime["month"].InnerText);
      int iDay = Convert.ToInt32(oNodeTime["day"].InnerText);
      int iHour = Convert.ToInt32(oNodeTime["hour"].InnerText);
      int iMin = Convert.ToInt32(oNodeTime["min"].InnerText);
      int iSec = Convert.ToInt32(oNodeTime["sec"].InnerText);

      return new DateTime(iYear, iMonth, iDay, iHour, iMin, iSec);
    }

    private static TimeSpan GetDuration(XmlNode oFileNode)
    {
      XmlNode oNodeDuration = oFileNode["duration"];
      int iDays = Convert.ToInt32(oNodeDuration["days"].InnerText);
      int iHours = Convert.ToInt32(oNodeDuration["hours"].InnerText);
      int iMins = Convert.ToInt32(oNodeDuration["mins"].InnerText);
      int iSecs = Convert.ToInt32(oNodeDuration["secs"].InnerText);
      int iMSecs = Convert.ToInt32(oNodeDuration["msecs"].InnerText);

      // For example, days 0, hours 1, mins 2, secs 3 and msecs 500 give 01:02:03.5.
      return new TimeSpan(iDays, iHours, iMins, iSecs, iMSecs);
    }

    /// <summary>
    /// Reads the data as base64 big-endian 32-bit integers and divides each by 1000 for sensor 0.
    /// The first reading is at the start time and each next one is one interval later.
    /// </summary>
    private static List<Log> GetLogs(XmlNode oFileNode, DateTime oStartDateTime, TimeSpan oTimeSpan)
    {
      List<Log> oLogs = new List<Log>();

      DateTime oDateTime = new DateTime(oStartDateTime.Ticks);


      XmlNode oNodeData = oFileNode["data"];
          string sEncodedData = oNodeData.InnerText;

      byte[] oBuffer = Convert.FromBase64String(sEncodedData);

      int iCount = 1;

      // A buffer length that isn't a multiple of 4 makes Array.Reverse throw on the last partial
      // group.
      for (int i = 0; i < oBuffer.Length; i += 4)
      {
          // Reversing in place lets BitConverter, which uses the machine's byte order, read
          // big-endian data on little-endian systems: bytes 00 00 30 39 give 12345, shown as
          // 12.345.
          Array.Reverse(oBuffer, i, 4);

        int iValue = BitConverter.ToInt32(oBuffer, i);

        Log oLog = new Log();
        oLog.iCount = iCount++;
        oLog.oDateTime = oDateTime;
        oDateTime += oTimeSpan;
        oLog.fSensor0 = iValue / 1000f;
        oLogs.Add(oLog);
      }

      return oLogs;
    }


    /// <summary>
    /// Does not use oFiles; it re-reads file iIndex from oXmlDocument. An out-of-range index makes
    /// the node list return null, which then throws inside GetStartDateTime and ends in the message
    /// box.
    /// </summary>
    public static void GetData(int iIndex, ListBox oListBoxData, ListBox oListBoxInfo)
    {
      iLastIndex = iIndex;
      oListBoxData.Items.Clear();
      oListBoxInfo.Items.Clear();

      try
      {
        // Get all file list
        XmlNodeList oFileList = oXmlDocument.GetElementsByTagName("file");
      
          XmlNode oFileNode = oFileList[iIndex];

          DateTime oDateTime = GetStartDateTime(oFileNode);

          TimeSpan oTimeSpan = GetDuration(oFileNode);

          XmlNode oNodeData = oFileNode["data"];
          string sEncodedData = oNodeData.InnerText;

          byte[] oBuffer = Convert.FromBase64String(sEncodedData);

          // Write data to list of strings
          string sLog;
          int iCount = 1;
          DateTime oDateTimeValue = new DateTime(oDateTime.Ticks);


          for (int j = 0; j < oBuffer.Length; j += 4)
          {
            Array.Reverse(oBuffer, j, 4);
            int iValue = BitConverter.ToInt32(oBuffer, j);

            // Unlike Log.ToString, the count is not zero-padded and "0.##" drops trailing zeros,
            // so 12.5 appears as "12.5", not "12.50".
            sLog = string.Format("{0,-10:d}{1,-14:d}{1,-19:T}{2,-10:0.##}", iCount++, oDateTimeValue, iValue / 1000f);

            oListBoxData.Items.Add(sLog);
            oDateTimeValue = oDateTimeValue.Add(oTimeSpan);
          }
        } 
      
      catch
      {
        MessageBox.Show(Translate.Tr("Nie udało się wczytać odczytów"), Translate.Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
       
    }

    public static string DecodeFrom64(string encodedData)
    {
      byte[] encodedDataAsBytes = Convert.FromBase64String(encodedData);
      // Encoding.Unicode reads the bytes as UTF-16 little-endian.
      return System.Text.Encoding.Unicode.GetString(encodedDataAsBytes);
    }

  }

  
}
