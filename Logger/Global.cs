/*
 * Program-wide static state; the struct carries no instance data.
 */
using System.Windows.Forms;


namespace Logger
{
    public struct Global 
    {
        public static cControlParametr oLoggerName;
        public static cControlParametr oSerialNumber;

        /// <summary>
        /// Starts false, so boot-loader mode is off until set.
        /// </summary>
        public static bool trybBootLoader = false;
    }
}
