/*
 * Holds one recording as a File (logger details, start time, interval, event texts, sensor count)
 * with its Log readings, and formats both for display. Each Log renders itself as a fixed-width
 * row with optional sensor columns.
 */
using System;
using System.Collections.Generic;

namespace Logger
{
  public class File
  {
    public int iCount;
    public string sLoggerName;
    public string sSerialNumber;
    public DateTime oStartDateTime;
    public DateTime oStopDateTime;
    public TimeSpan oTimeSpan;
    public int iSensors;

    public List<Log> oLogs = new List<Log>();

    public string sStart;
    public string sStop;

    /// <summary>
    /// Shows only whole days, hours, minutes and seconds, so milliseconds are dropped; a 10-second
    /// span gives "0d:0h:0m:10s".
    /// </summary>
    public string GetTimeSpan()
    {
      return oTimeSpan.Days.ToString() + "d:" + oTimeSpan.Hours.ToString() + "h:" + oTimeSpan.Minutes.ToString() + "m:" + oTimeSpan.Seconds.ToString() + "s";
    }

    /// <summary>
    /// Used as the item text when File objects are put in a ListBox: number, start time and reading
    /// count.
    /// </summary>
    public override string ToString()
    {
      return Tr("Plik ") + iCount.ToString() + "  " + oStartDateTime.ToString() + "  " + oLogs.Count.ToString();
    }

    public string GetInfo()
    {
      string sInfo = "";
      string sPeriodStart = Tr("Start: ") + oStartDateTime.ToString() + "  " + Tr("Okres: ") + GetTimeSpan();
      string sDataCount = Tr("Liczba rekordów: ") + oLogs.Count;
      sInfo = sPeriodStart + Environment.NewLine + sDataCount;

      return sInfo;
    }
    private string Tr(string sTekst)
    {
      return Translate.Tr(sTekst);
    }
  }
  
  public class Log
  {
    public int iCount;
    public DateTime oDateTime;
    /// <summary>
    /// Sensor 0 is shown by default; sensor 1 only when bSensor1 is set.
    /// </summary>
    public bool bSensor0 = true;
    public float fSensor0;
    public bool bSensor1;
    public float fSensor1;

    public override string ToString()
    {
      // The count is zero-padded to four digits in a 10-wide left-aligned column, so 7 gives
      // "0007" and six spaces. The same timestamp then fills a short-date column and a long-time
      // column.
      String sLog = string.Format("{0, -10:0000}{1,-14:d}{1,-19:T}", iCount, oDateTime);

      if (bSensor0)
        sLog += string.Format("{0,-10:0.00}", fSensor0);

      if (bSensor1)
        sLog += string.Format("{0,-10:0.00}", fSensor1);

      return sLog;
    }

  }
}
