/*
 * Holds one memory write: an integer address plus hex data, kept as a single string or as a list
 * of strings.
 */
using System.Collections.Generic;

namespace FALCON.Model
{
	public class MemoryWriteCustomObject
	{
		private int address;
		private string data;
		private List<string> dataList;
		public int intAddress
		{
			get
			{
				return this.address;
			}
			set
			{
				this.address = value;
			}
		}
		public string hexData
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}
		public List<string> hexDataList
		{
			get
			{
				return this.dataList;
			}
			set
			{
				this.dataList = value;
			}
		}
		/// <summary>
		/// Starts both data members empty rather than null, so hexDataList can be appended to at
		/// once; intAddress starts at zero.
		/// </summary>
		public MemoryWriteCustomObject()
		{
			this.hexData = "";
			this.hexDataList = new List<string>();
		}
	}
}
