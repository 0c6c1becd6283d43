/*
 * Holds a settable name, a text log and a raw byte list that callers fill through the getters.
 * ToString shows the name, or the default object text when the name is empty.
 */
using System.Collections.Generic;
using System.Text;
using ElroLio.Driver.OBD2;

namespace ElroLio.Driver.Support
{
	internal sealed class NamedBuffer
	{
		private StringBuilder log;

		private List<byte> rawBytes;

		private string name;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public StringBuilder Log => log;

		public List<byte> RawBytes => rawBytes;

		public NamedBuffer()
		{
			log = new StringBuilder();
			rawBytes = new List<byte>();
		}

		/// <summary>
		/// A Name that was never set is null rather than empty, so it returns null.
		/// </summary>
		public override string ToString()
		{
			if (Name == string.Empty)
			{
				return base.ToString();
			}
			return Name;
		}
	}
}
