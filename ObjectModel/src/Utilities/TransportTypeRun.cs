using System.Diagnostics.CodeAnalysis;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// The transportation types used in the Run-Tasks.
    /// </summary>
    public enum TransportTypeRun
    {
        /// <summary>
        /// The null device type used for the null devices.
        /// </summary>
        NullDev = 0,

        /// <summary>
        /// The mock device type used for the mock device.
        /// </summary>
        Mock = 1,

        /// <summary>
        /// The RS232 type for the serial port communication.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709", Justification = "RS232 is the correct casing.")]
        RS232 = 2,

        /// <summary>
        /// The TCPIP type for the TCP/IP communication.
        /// </summary>
        TcpIP = 3,

        /// <summary>
        /// The Universal Serial Bus type for serial port communication.
        /// </summary>
        Usb = 4
    }
}
