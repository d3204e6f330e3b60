namespace Cyrofen.Painter.Framework.Win.Managed
{
	/// <summary>
	/// Marks a bridge of a native palette.
	/// </summary>
	public interface ICommonPalette
	{
	}
}
