/*
 * Defines the menu item names as string constants, each built by appending a dot and a suffix to
 * one shared prefix. Because they are const, other code can use them wherever a constant is
 * required.
 */
using Microsoft.Extensions.Localization;
using Zalvotia.Ics.Gantry.Localization;

namespace Zalvotia.Ics.Gantry.Web.Menus;

public class GantryMenus
{
    /// <summary>
    /// Every name below is joined from this value at compile time, so changing it renames them all;
    /// for example, Home becomes "Gantry.Home".
    /// </summary>
    public const string Prefix = "Gantry";
    public const string Home = Prefix + ".Home";

    public const string RealTime = Prefix + ".RealTime";
    public const string History = Prefix + ".History";
    public const string Alert = Prefix + ".Alert";
    public const string ViolationRecord = Prefix + ".ViolationRecord";
    public const string FaceRecord = Prefix + ".FaceRecord";
    public const string GantryRecord = Prefix + ".GantryRecord";
    public const string GantryCurrentRecord = Prefix + ".GantryCurrentRecord";
    public const string GantryClient = Prefix + ".GantryClient";
    public const string GantryFaceRecord = Prefix + ".GantryFaceRecord";
    public const string GantryAlarmRecord = Prefix + ".GantryAlarmRecord";
    /// <summary>
    /// This name begins with the full GantryClient name, so a prefix match on that string also
    /// matches the node names.
    /// </summary>
    public const string GantryClientWindproofNode = Prefix + ".GantryClientWindproofNode";
    public const string GantryClientRailClampNode = Prefix + ".GantryClientRailClampNode";
    public const string GantryWindproofRecord = Prefix + ".GantryWindproofRecord";
    public const string GantryRailClampRecord = Prefix + ".GantryRailClampRecord";
}
