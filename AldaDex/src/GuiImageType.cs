/*
 * Lists image formats with fixed integer values 0 to 3 exchanged with COM.
 */
namespace AldaDex {
	using System;
	using System.Runtime.InteropServices;
	
	
	[Guid("cf30f0bc-0e51-4d10-aecc-3c2701f652c8")]
	public enum GuiImageType {
		BMP = 0,
		JPEG = 1,
		PNG = 2,
		GIF = 3,
	}
}
