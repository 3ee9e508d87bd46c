/*
 * Builds each permission name as the group name, a dot and the page, for example Gantry.Home. The
 * tests grant these same strings as Permission claims, and the menu shows an item only when its
 * name is granted.
 */
namespace Zalvotia.Ics.Gantry.Permissions;

/// <summary>
/// Permission names of the gantry module, one group with one permission per page.
/// </summary>
public static class GantryPermissions
{
    /// <summary>
    /// Changing the group name renames every permission below, so the configured claims must change
    /// with it.
    /// </summary>
    public const string GroupName = "Gantry";

    public static class Home
    {
        public const string Default = GroupName + ".Home";
    }

    public static class GantryRecord
    {
        public const string Default = GroupName + ".GantryRecord";
    }

    public static class GantryAlarmRecord
    {
        public const string Default = GroupName + ".GantryAlarmRecord";
    }

    public static class GantryFaceRecord
    {
        public const string Default = GroupName + ".GantryFaceRecord";
    }

    public static class GantryWindproofRecord
    {
        public const string Default = GroupName + ".GantryWindproofRecord";
    }

    public static class GantryRailClampRecord
    {
        public const string Default = GroupName + ".GantryRailClampRecord";
    }

    public static class GantryClient
    {
        public const string Default = GroupName + ".GantryClient";
    }
}
