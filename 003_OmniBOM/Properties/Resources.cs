/*
 * Exposes the program's named images as static bitmap properties, each of which builds its image
 * through GetBlankImage on every read rather than from stored data. Nothing is cached, so each
 * read allocates, and the properties share no state and need no call order.
 */
namespace OmniBOM.Properties
{
	/// <summary>
	/// The program's images. The original art is not in the project, so each image is a blank
	/// 16x16 placeholder made in code.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Makes one blank (transparent) 16x16 placeholder bitmap.
		/// </summary>
		private static System.Drawing.Bitmap GetBlankImage()
		{
			// A new object per call means each caller owns the Bitmap it receives and may dispose
			// it without affecting the image that any other property or later read returns.
			return new System.Drawing.Bitmap(16, 16);
		}

		/// <summary>
		/// All twenty properties return bitmaps of the same 16x16 size and content; two reads, even
		/// of the same property, never return the same instance, so comparing images by reference
		/// is always false.
		/// </summary>
		internal static System.Drawing.Bitmap access
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap access2
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap bomcompare
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap csv
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap deleterow
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap excel
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap excel2
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap import
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap mergecols
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap open
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap openomnify
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap options
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap refdescomp
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap rename
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap saveas
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap setasnames
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap setasstart
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap splitcols
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap text
		{
			get { return GetBlankImage(); }
		}

		internal static System.Drawing.Bitmap valbeno
		{
			get { return GetBlankImage(); }
		}
	}
}
