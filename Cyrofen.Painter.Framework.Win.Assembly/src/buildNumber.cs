/// <summary>
/// Holds the build number, which is also the last part of the full version string.
/// </summary>
internal class buildNumber
{
    public const string buildNumberStr = "704";
    public const string fullVersionString = "13.0.0.704";
}
