// Stand-in for the face module's page helper: the URL of its face record page for a group.
namespace Zalvotia.Ics.Face.Units;

/// <summary>
/// Builds links to the face module's pages.
/// </summary>
public static class FaceWebPageHelper
{
    public static string GetUrl(string group)
    {
        return "/Face/Records/FaceRecord?Group=" + group;
    }
}
