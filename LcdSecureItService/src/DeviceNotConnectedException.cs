using System;

namespace LcdSecureItService
{
    /// <summary>
    /// Thrown by ControlBoard when the board is not connected or stops answering. It is not
    /// serializable, so a remote caller receives it as a SerializationException naming this type.
    /// </summary>
    public class DeviceNotConnectedException : Exception
    {
        public DeviceNotConnectedException(string message) : base(message)
        {
        }
    }
}
