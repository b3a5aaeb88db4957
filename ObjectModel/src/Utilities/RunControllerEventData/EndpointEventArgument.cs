/*
 * Carries a port name and a transport type for an endpoint event. The constructor passes both
 * through the public setters, which store values without any checks, so either one can still be
 * changed after the object is built.
 */
namespace Welrevia.ObjectModel.Models.Utilities.RunControllerEventData
{
    #region EndpointEventArgument

    public sealed class EndpointEventArgument
    {
        #region members

        private string portName;
        private TransportTypeRun transportType;

        #endregion

        #region public methods

        public EndpointEventArgument(string portName, TransportTypeRun transportType)
        {
            this.PortName = portName;
            this.TransportType = transportType;
        }

        #endregion

        #region properties

        public string PortName
        {
            get { return this.portName; }
            set { this.portName = value; }
        }

        public TransportTypeRun TransportType
        {
            get { return this.transportType; }
            set { this.transportType = value; }
        }

        #endregion
    }

    #endregion
}
