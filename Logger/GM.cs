/*
 * Static hub through which port, frame and read events are raised and handled without the code
 * raising them knowing who receives them. A caller invokes one of the static methods, with a
 * cRamka or with no argument. The method forwards it to the handler stored in the matching public
 * delegate field and does nothing when none is set. The two port methods also keep the shared
 * bPortOpen flag up to date. Separately, objects registered with AddObject are told in turn when
 * data has been read.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Logger
{
    public static class GM
    {
        static public bool bPortOpen = false;

        public delegate void delegatePortError();
        public delegate void delegatePortOpen();
        public delegate void delegateSendCommand(cRamka oRamka);
        public delegate void delegateReadBlock(cRamka oRamka);
        public delegate void delegateResponseOk(cRamka oRamka);
        public delegate void delegateResponseError(cRamka oRamka);
        public delegate void delegateFormOdczytProgressBar(cRamka oRamka);



        /// <summary>
        /// Handlers are attached by assigning to these fields or combining into them; assigning
        /// with = replaces every handler already attached.
        /// </summary>
        static public delegatePortError delPortError;
        static public delegatePortOpen delPortOpen;
        static public delegateSendCommand delSendCommand;
        static public delegateReadBlock delReadBlock;
        static public delegateResponseOk delResponseOk;
        static public delegateResponseError delResponseError;
        static public delegateFormOdczytProgressBar delFormOdczytProgressBar;
        static private List<object> oObjectList = new List<object>();


        static public void PortError()
        {
            // The flag changes before the handler runs, so a handler that reads bPortOpen already
            // sees the port as closed; PortOpen follows the same order.
            bPortOpen = false;
            if (delPortError != null) delPortError();
        }

        static public void PortOpen()
        {
            bPortOpen = true;
            if (delPortOpen != null) delPortOpen();
        }

        static public void SendCommand(cRamka oRamka)
        {
            if (delSendCommand != null) delSendCommand(oRamka);
        }


        static public void ReadBlock(cRamka oRamka)
        {
            if (delReadBlock != null) delReadBlock(oRamka);
        }

        static public void ResponseOk(cRamka oRamka)
        {
            if (delResponseOk != null) delResponseOk(oRamka);
        }

        static public void RepeatCommand(cRamka oRamka)
        {
        }


        static public void ResponseError(cRamka oRamka)
        {
            if (delResponseError != null) delResponseError(oRamka);
        }

        static public void FormOdczytProgressBar(cRamka oRamka)
        {
            if (delFormOdczytProgressBar != null) delFormOdczytProgressBar(oRamka);
        }

        static public void AddObject(object oObject)
        {
            oObjectList.Add(oObject);
        }

        static public void DataRead()
        {
            IData oTmp;

            // Objects are visited in the order they were added; an object added twice is notified
            // twice, and objects that don't implement IData are passed over.
            foreach (object oObject in oObjectList)
            {
                oTmp = oObject as IData;
                if (oTmp != null) oTmp.DataRead();
            }
        }
    }
}
