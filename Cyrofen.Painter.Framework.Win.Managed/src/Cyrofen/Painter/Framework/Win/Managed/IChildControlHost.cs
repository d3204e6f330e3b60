namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Marks a bridge whose control hosts the controls of its native child objects.
	/// </summary>
	public interface IChildControlHost
	{
	}
}
