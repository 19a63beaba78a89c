/*
 * Event data fixed at construction through private setters: a message, an ID, a numeric type
 * defaulting to 0, and the local time the instance was created.
 */
using System;

namespace WindowsFormsApp12
{
    public class AccessServerEventArgs : EventArgs
    {
        public string Message { get; private set; } = string.Empty;
        public uint Type { get; private set; }
        public ulong AcsID { get; private set; }
        public DateTime AtTime { get; private set; }

        public AccessServerEventArgs(string message, ulong acsId, uint type = 0)
        {
            Message = message;
            Type = type;
            AtTime = DateTime.Now;
            AcsID = acsId;
        }
    }
}
