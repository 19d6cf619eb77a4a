/*
 * Bundles a confirmed group data client, a bus monitor wrapper and three text settings. The
 * constructor builds both clients, and each gets its own connection object with a different mode,
 * so they do not share a connection. The router address, GUID and parameter strings start null
 * until set.
 */
using EIBA.Interop.Falcon;

namespace FALCON.Model
{
	public class MyFalconEvent
	{
		/// <summary>
		/// Cast from a number to the interop enum; it differs from the mode MyBusEvent uses, 5 here
		/// against 8 there.
		/// </summary>
		private const EIBA.Interop.Falcon.ConnectionMode GroupDataConnectionMode = (EIBA.Interop.Falcon.ConnectionMode)5;
		private EIBA.Interop.Falcon.ConfirmedGroupData groupDataEvent;
		private MyBusEvent busEventValue;
		private string routerAddress;
		private string eduGuidValue;
		private string ediParametersValue;
		public EIBA.Interop.Falcon.ConfirmedGroupData groupDataEventObj
		{
			get
			{
				return this.groupDataEvent;
			}
			set
			{
				this.groupDataEvent = value;
			}
		}
		public MyBusEvent busEvent
		{
			get
			{
				return this.busEventValue;
			}
			set
			{
				this.busEventValue = value;
			}
		}
		public string routerPhysicalAddress
		{
			get
			{
				return this.routerAddress;
			}
			set
			{
				this.routerAddress = value;
			}
		}
		public string eduGuid
		{
			get
			{
				return this.eduGuidValue;
			}
			set
			{
				this.eduGuidValue = value;
			}
		}
		public string ediPArameters
		{
			get
			{
				return this.ediParametersValue;
			}
			set
			{
				this.ediParametersValue = value;
			}
		}
		public MyFalconEvent()
		{
			this.groupDataEventObj = new EIBA.Interop.Falcon.ConfirmedGroupDataClass();
			// MyBusEvent's constructor already creates and attaches its own connection, so nothing
			// more is set on busEvent here.
			this.busEvent = new MyBusEvent();
			EIBA.Interop.Falcon.IConnection connection = new EIBA.Interop.Falcon.ConnectionObjectClass();
			connection.Mode = GroupDataConnectionMode;
			this.groupDataEventObj.Connection = connection;
		}
	}
}
