/*
 * Event payloads for the events DeviceConnection raises: connection or operation errors, a finger
 * on the reader, and a finished USB enrollment. Each class stores its constructor arguments in
 * get-only properties, so a handler can read them but not reassign them.
 */
using System;

namespace DeviceConnections
{
    public class DeviceConnErrorEventArgs : EventArgs
    {
        public string IdDevice { get; }
        public string Name { get; }
        public string Ip { get; }
        /// <summary>
        /// The tests expect Date to be the moment the error is raised and check that it lies
        /// between their before and after readings of the clock.
        /// </summary>
        public DateTime Date { get; }
        public string Error { get; }

        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime date, string error)
        {
            IdDevice = idDevice;
            Name = name;
            Ip = ip;
            Date = date;
            Error = error;
        }
    }

    public class FingerEventArgs : EventArgs
    {
        public string IdDevice { get; }
        public string Name { get; }
        public string EnrollNumber { get; }
        public int FingerIndex { get; }

        public FingerEventArgs(string idDevice, string name, string enrollNumber, int fingerIndex)
        {
            IdDevice = idDevice;
            Name = name;
            EnrollNumber = enrollNumber;
            FingerIndex = fingerIndex;
        }
    }

    public class EnrollFingerUSBEventArgs : EventArgs
    {
        public string IdDevice { get; }
        public string Name { get; }
        public DateTime Date { get; }
        /// <summary>
        /// The array is stored as passed and not copied, so a handler that changes its bytes
        /// changes them for every handler that runs after it.
        /// </summary>
        public byte[] Template { get; }

        public EnrollFingerUSBEventArgs(string idDevice, string name, DateTime date, byte[] template)
        {
            IdDevice = idDevice;
            Name = name;
            Date = date;
            Template = template;
        }
    }
}
