/*
 * Wraps a Falcon bus monitor client and, on construction, gives that client its own new connection
 * object set to a fixed mode.
 */
using EIBA.Interop.Falcon;

namespace FALCON.Model
{
	public class MyBusEvent
	{
		private const EIBA.Interop.Falcon.ConnectionMode BusMonitorConnectionMode = (EIBA.Interop.Falcon.ConnectionMode)8;
		private EIBA.Interop.Falcon.BusmonClientClass busMonDataEvent;
		public EIBA.Interop.Falcon.BusmonClientClass busMonDataEventObject
		{
			get
			{
				return this.busMonDataEvent;
			}
			set
			{
				this.busMonDataEvent = value;
			}
		}
		public MyBusEvent()
		{
			// The mode is set on the connection before it is attached to the client. If the
			// property setter later replaces the client, the new client does not get this
			// connection.
			this.busMonDataEventObject = new EIBA.Interop.Falcon.BusmonClientClass();
			EIBA.Interop.Falcon.IConnection connection = new EIBA.Interop.Falcon.ConnectionObjectClass();
			connection.Mode = BusMonitorConnectionMode;
			this.busMonDataEventObject.Connection = connection;
		}
	}
}
