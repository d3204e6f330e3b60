namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Marks a managed object that a native bridge object holds through its <see cref="ObjectContainer"/>.
	/// </summary>
	public interface IManagedObject
	{
	}
}
