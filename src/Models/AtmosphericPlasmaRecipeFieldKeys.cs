/*
 * Declares the typed keys that name every field of an atmospheric plasma recipe step. Step, Name
 * and Remarks reuse the shared keys from RecipeFieldKeys. The other keys are built from dotted
 * strings under "atmospheric", grouped as meta, gas, power, motion and timing. All gathers all 24
 * keys in one fixed order.
 */
using SDM.Process.Models;

namespace Plugin.Recipe.AtmosphericPlasma.Models;

internal static class AtmosphericPlasmaRecipeFieldKeys
{
    /// <summary>
    /// Expression-bodied, so each read returns whatever RecipeFieldKeys.Step holds at that moment,
    /// and the key stays shared with other profiles instead of getting an "atmospheric" prefix.
    /// </summary>
    public static RecipeFieldKey Step => RecipeFieldKeys.Step;
    public static RecipeFieldKey Name => RecipeFieldKeys.Name;
    public static RecipeFieldKey Remarks => RecipeFieldKeys.Remarks;
    /// <summary>
    /// Initialized once when the type is first used, so every read returns the same instance; the
    /// dotted string is the identifier, and changing it stops the key from matching fields stored
    /// under the old text.
    /// </summary>
    public static RecipeFieldKey RecipeType { get; } = new("atmospheric.meta.recipeType");
    public static RecipeFieldKey AssignedCodes { get; } = new("atmospheric.meta.assignedCodes");
    public static RecipeFieldKey CdaFlow { get; } = new("atmospheric.gas.cda.flow");
    public static RecipeFieldKey OxygenFlow { get; } = new("atmospheric.gas.oxygen.flow");
    public static RecipeFieldKey NitrogenFlow { get; } = new("atmospheric.gas.nitrogen.flow");
    public static RecipeFieldKey ArgonFlow { get; } = new("atmospheric.gas.argon.flow");
    public static RecipeFieldKey Power1Watts { get; } = new("atmospheric.power.channel1.watts");
    public static RecipeFieldKey Power2Watts { get; } = new("atmospheric.power.channel2.watts");
    public static RecipeFieldKey Power3Watts { get; } = new("atmospheric.power.channel3.watts");
    /// <summary>
    /// Each offset key pairs with the watts key of the same channel number above, giving three
    /// watt/offset pairs plus one enable flag.
    /// </summary>
    public static RecipeFieldKey Power1OffsetWatts { get; } = new("atmospheric.power.channel1.offsetWatts");
    public static RecipeFieldKey Power2OffsetWatts { get; } = new("atmospheric.power.channel2.offsetWatts");
    public static RecipeFieldKey Power3OffsetWatts { get; } = new("atmospheric.power.channel3.offsetWatts");
    public static RecipeFieldKey PowerEnabled { get; } = new("atmospheric.power.enabled");
    public static RecipeFieldKey RotationSpeed { get; } = new("atmospheric.motion.rotationRpm");
    public static RecipeFieldKey TravelSpeed { get; } = new("atmospheric.motion.travelSpeed");
    public static RecipeFieldKey Angle { get; } = new("atmospheric.motion.angleDegrees");
    public static RecipeFieldKey Pin { get; } = new("atmospheric.motion.pin");
    public static RecipeFieldKey AdvanceMilliseconds { get; } = new("atmospheric.motion.advanceMilliseconds");
    public static RecipeFieldKey PowerDurationSeconds { get; } = new("atmospheric.timing.powerSeconds");
    public static RecipeFieldKey GasDurationSeconds { get; } = new("atmospheric.timing.gasSeconds");
    public static RecipeFieldKey StepDurationSeconds { get; } = new("atmospheric.timing.stepDurationSeconds");

    /// <summary>
    /// Static initializers run in source order, so this list must stay below the auto-property
    /// keys; moved above them, those entries would be read before assignment and be null.
    /// </summary>
    public static IReadOnlyList<RecipeFieldKey> All { get; } =
    [
        Step, Name, Remarks,
        RecipeType, AssignedCodes, CdaFlow, OxygenFlow, NitrogenFlow, ArgonFlow,
        Power1Watts, Power2Watts, Power3Watts, Power1OffsetWatts, Power2OffsetWatts, Power3OffsetWatts, PowerEnabled,
        RotationSpeed, TravelSpeed, Angle, Pin, AdvanceMilliseconds,
        PowerDurationSeconds, GasDurationSeconds, StepDurationSeconds
    ];
}
