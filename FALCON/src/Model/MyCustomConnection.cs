/*
 * Groups what a caller needs to reach one device: a custom connection, memory and property access
 * interfaces, and the device's physical address as text. Nothing is created here, so every member
 * stays null until a caller assigns it.
 */
using EIBA.Interop.Falcon;

namespace FALCON.Model
{
	public class MyCustomConnection
	{
		private EIBA.Interop.Falcon.IConnectionCustom connection;
		private EIBA.Interop.Falcon.IMemoryAccess memoryAccess;
		private EIBA.Interop.Falcon.IPropertyAccess propertyAccess;
		private string devicePhysicalAddress;
		public EIBA.Interop.Falcon.IConnectionCustom ptrConnection
		{
			get
			{
				return this.connection;
			}
			set
			{
				this.connection = value;
			}
		}
		public EIBA.Interop.Falcon.IMemoryAccess _ptrMemoryAccess
		{
			get
			{
				return this.memoryAccess;
			}
			set
			{
				this.memoryAccess = value;
			}
		}
		public EIBA.Interop.Falcon.IPropertyAccess _ptrPropertyAccess
		{
			get
			{
				return this.propertyAccess;
			}
			set
			{
				this.propertyAccess = value;
			}
		}
		/// <summary>
		/// The address is kept as a plain string, so any checking of its format is left to whoever
		/// sets or reads it.
		/// </summary>
		public string knxDevicePhysicalAddress
		{
			get
			{
				return this.devicePhysicalAddress;
			}
			set
			{
				this.devicePhysicalAddress = value;
			}
		}
		public MyCustomConnection()
		{
		}
	}
}
