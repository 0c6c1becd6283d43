using System.Xml.Serialization;
using System.Drawing.Design;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
	#region EXTENDED_MFG_CODE
	/// <summary>
	/// Members take implicit values in declaration order from zero, so inserting or reordering one
	/// shifts every later value and any stored or compared codes.
	/// </summary>
	public enum EXTENDED_MANUF_CODE
	{
		/// <summary>
		/// Generic OBD2 is the first member, so a default-initialized field holds this value.
		/// </summary>
		EPC_OBD2,
		EPC_GM,
		EPC_DCXGM,
		/// <summary>
		/// PID values specific to the Ford spec will be displayed
		/// </summary>
		EPC_FORD,
		/// <summary>
		/// PID values specific to the SAE spec will be displayed
		/// </summary>
		EPC_SAE,
		/// <summary>
		/// PID values specific to the DAimerChrysler spec will be displayed
		/// </summary>
		EPC_DCX,
		/// <summary>
		/// PID values specific to the Toyota spec will be displayed
		/// </summary>
		EPC_TOYOTA,
		/// <summary>
		/// PID values specific to the honda spec will be displayed
		/// </summary>
		EPC_HONDA,
		/// <summary>
		/// PID values specific to the SUBARU spec will be displayed
		/// </summary>
		EPC_SUBURU
	};
	#endregion
}
