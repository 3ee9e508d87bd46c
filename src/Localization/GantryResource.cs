namespace Zalvotia.Ics.Gantry.Localization;

/// <summary>
/// Localization resource of the gantry module; its texts are in Localization/Gantry/en.json.
/// </summary>
public class GantryResource
{
}
