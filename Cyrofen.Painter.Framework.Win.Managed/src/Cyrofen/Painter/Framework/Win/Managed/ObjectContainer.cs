using System.Runtime.InteropServices;

namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Native holder of the GC handle through which a native bridge object reaches its managed object.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct ObjectContainer
	{
		/// <summary>
		/// Sequential layout keeps this pointer-sized field at offset zero.
		/// </summary>
		public void* _handle;
	}
}
