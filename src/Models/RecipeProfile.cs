/*
 * Describes one recipe profile for a plugin-based recipe system: fixed identity strings, a set of
 * field keys, a definition per field, display groups and a field-to-group map. Each field
 * definition comes from the shared Create helper, which fills in the settings that depend on the
 * field's type (precision, step, default value, curve colour) so each entry only states its name,
 * unit, range, order and colour. Group data is held in static read-only fields shared by all
 * instances. Field definitions are rebuilt from scratch on every read.
 */
using SDM.Foundation.Models;
using SDM.Plugin.SDK.Recipe;
using SDM.Process.Models;
using SDM.Variable.Models;

namespace Plugin.Recipe.AtmosphericPlasma.Models;

public sealed class RecipeProfile : IRecipeProfileDef
{
    /// <summary>
    /// Identity values are expression-bodied constants, so every read returns the same literal and
    /// there is no backing state.
    /// </summary>
    public string ProfileVersion => "1.0.0";
    public string ProfileId => "AtmosphericPlasma";
    public string PluginId => "Plugin.Recipe.AtmosphericPlasma";
    public string DisplayName => "大气等离子配方";
    public IReadOnlyCollection<RecipeFieldKey> FieldKeys => AtmosphericPlasmaRecipeFieldKeys.All;
    /// <summary>
    /// Expression-bodied, so each read calls CreateFieldDefinitions and gets a new dictionary
    /// holding new RspCfgDef objects; changes a caller makes to one result are not seen by later
    /// reads.
    /// </summary>
    public IReadOnlyDictionary<RecipeFieldKey, RspCfgDef> FieldDefinitions => CreateFieldDefinitions();
    public IReadOnlyList<GroupDef> FieldGroups => Groups;
    public IReadOnlyDictionary<RecipeFieldKey, string> FieldGroupMap => GroupMap;
    /// <summary>
    /// The three flags are combined with a bitwise OR into one value, so a consumer tests each
    /// capability separately against it.
    /// </summary>
    public RecipeProfileCapabilities Capabilities =>
        RecipeProfileCapabilities.Path | RecipeProfileCapabilities.Schema | RecipeProfileCapabilities.Groups;

    /// <summary>
    /// Uses index initializers, so a repeated key would replace the earlier entry instead of
    /// throwing. Text and toggle entries pass gridOrder by name and leave minValue and maxValue
    /// null; numeric entries pass range, order and colour by position. For example, CdaFlow yields
    /// a Number field in sccm with range 0 to 10000, grid order 200 and colour "#F5A623". Grid
    /// orders rise in steps of 10 within a block, and offsets are the only power fields whose range
    /// allows negatives (-1000 to 1000).
    /// </summary>
    private static Dictionary<RecipeFieldKey, RspCfgDef> CreateFieldDefinitions() => new()
    {
        [AtmosphericPlasmaRecipeFieldKeys.RecipeType] = Create(
            AtmosphericPlasmaRecipeFieldKeys.RecipeType, "配方类型", KeyType.DRVFLT, FieldType.Text,
            string.Empty, true, gridOrder: 30),
        [AtmosphericPlasmaRecipeFieldKeys.AssignedCodes] = Create(
            AtmosphericPlasmaRecipeFieldKeys.AssignedCodes, "适配编码", KeyType.DRVFLT, FieldType.Text,
            string.Empty, true, gridOrder: 40),
        [AtmosphericPlasmaRecipeFieldKeys.CdaFlow] = Create(
            AtmosphericPlasmaRecipeFieldKeys.CdaFlow, "CDA", KeyType.FLT, FieldType.Number,
            "sccm", true, 0.0, 10000.0, 200, "#F5A623"),
        [AtmosphericPlasmaRecipeFieldKeys.OxygenFlow] = Create(
            AtmosphericPlasmaRecipeFieldKeys.OxygenFlow, "O2", KeyType.FLT, FieldType.Number,
            "sccm", true, 0.0, 10000.0, 220, "#E74C3C"),
        [AtmosphericPlasmaRecipeFieldKeys.NitrogenFlow] = Create(
            AtmosphericPlasmaRecipeFieldKeys.NitrogenFlow, "GN2", KeyType.FLT, FieldType.Number,
            "sccm", true, 0.0, 10000.0, 230, "#3498DB"),
        [AtmosphericPlasmaRecipeFieldKeys.ArgonFlow] = Create(
            AtmosphericPlasmaRecipeFieldKeys.ArgonFlow, "Ar", KeyType.FLT, FieldType.Number,
            "sccm", true, 0.0, 10000.0, 250, "#9B59B6"),
        [AtmosphericPlasmaRecipeFieldKeys.Power1Watts] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Power1Watts, "功率1", KeyType.FLT, FieldType.Number,
            "W", true, 0.0, 10000.0, 300, "#E74C3C"),
        [AtmosphericPlasmaRecipeFieldKeys.Power2Watts] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Power2Watts, "功率2", KeyType.FLT, FieldType.Number,
            "W", true, 0.0, 10000.0, 310, "#C0392B"),
        [AtmosphericPlasmaRecipeFieldKeys.Power3Watts] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Power3Watts, "功率3", KeyType.FLT, FieldType.Number,
            "W", true, 0.0, 10000.0, 320, "#922B21"),
        [AtmosphericPlasmaRecipeFieldKeys.Power1OffsetWatts] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Power1OffsetWatts, "功率1偏置", KeyType.FLT, FieldType.Number,
            "W", true, -1000.0, 1000.0, 330, "#F1948A"),
        [AtmosphericPlasmaRecipeFieldKeys.Power2OffsetWatts] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Power2OffsetWatts, "功率2偏置", KeyType.FLT, FieldType.Number,
            "W", true, -1000.0, 1000.0, 340, "#EC7063"),
        [AtmosphericPlasmaRecipeFieldKeys.Power3OffsetWatts] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Power3OffsetWatts, "功率3偏置", KeyType.FLT, FieldType.Number,
            "W", true, -1000.0, 1000.0, 350, "#E74C3C"),
        [AtmosphericPlasmaRecipeFieldKeys.PowerEnabled] = Create(
            AtmosphericPlasmaRecipeFieldKeys.PowerEnabled, "使能", KeyType.FLT, FieldType.Toggle,
            string.Empty, true, gridOrder: 390),
        [AtmosphericPlasmaRecipeFieldKeys.RotationSpeed] = Create(
            AtmosphericPlasmaRecipeFieldKeys.RotationSpeed, "转速", KeyType.FLT, FieldType.Number,
            "rpm", true, 0.0, 10000.0, 400, "#1ABC9C"),
        [AtmosphericPlasmaRecipeFieldKeys.TravelSpeed] = Create(
            AtmosphericPlasmaRecipeFieldKeys.TravelSpeed, "速度", KeyType.FLT, FieldType.Number,
            "mm/s", true, 0.0, 10000.0, 410, "#2980B9"),
        [AtmosphericPlasmaRecipeFieldKeys.Angle] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Angle, "角度", KeyType.FLT, FieldType.Number,
            "deg", true, -3600.0, 3600.0, 420, "#5DADE2"),
        [AtmosphericPlasmaRecipeFieldKeys.Pin] = Create(
            AtmosphericPlasmaRecipeFieldKeys.Pin, "PIN", KeyType.FLT, FieldType.Number,
            string.Empty, true, 0.0, 99999.0, 430, "#7F8C8D"),
        [AtmosphericPlasmaRecipeFieldKeys.AdvanceMilliseconds] = Create(
            AtmosphericPlasmaRecipeFieldKeys.AdvanceMilliseconds, "提前量", KeyType.FLT, FieldType.Number,
            "ms", true, 0.0, 60000.0, 440, "#95A5A6"),
        [AtmosphericPlasmaRecipeFieldKeys.PowerDurationSeconds] = Create(
            AtmosphericPlasmaRecipeFieldKeys.PowerDurationSeconds, "功率时间", KeyType.FLT, FieldType.Number,
            "s", true, 0.0, 3600.0, 500, "#16A085"),
        [AtmosphericPlasmaRecipeFieldKeys.GasDurationSeconds] = Create(
            AtmosphericPlasmaRecipeFieldKeys.GasDurationSeconds, "气体时间", KeyType.FLT, FieldType.Number,
            "s", true, 0.0, 3600.0, 510, "#27AE60"),
        [AtmosphericPlasmaRecipeFieldKeys.StepDurationSeconds] = Create(
            AtmosphericPlasmaRecipeFieldKeys.StepDurationSeconds, "步时", KeyType.FLT, FieldType.Number,
            "s", true, 0.0, 3600.0, 520, "#BDC3C7", role: RecipeFieldRole.Status)
    };

    /// <summary>
    /// Holds the same 21 keys as CreateFieldDefinitions, each mapped to a group id. Entries are not
    /// in grid order; for example, RotationSpeed (grid order 400) is mapped to "meta" while
    /// PowerDurationSeconds (500) is mapped to "time".
    /// </summary>
    private static readonly IReadOnlyDictionary<RecipeFieldKey, string> GroupMap = new Dictionary<RecipeFieldKey, string>
    {
        [AtmosphericPlasmaRecipeFieldKeys.RecipeType] = "meta",
        [AtmosphericPlasmaRecipeFieldKeys.AssignedCodes] = "meta",
        [AtmosphericPlasmaRecipeFieldKeys.CdaFlow] = "gas",
        [AtmosphericPlasmaRecipeFieldKeys.OxygenFlow] = "gas",
        [AtmosphericPlasmaRecipeFieldKeys.NitrogenFlow] = "gas",
        [AtmosphericPlasmaRecipeFieldKeys.ArgonFlow] = "gas",
        [AtmosphericPlasmaRecipeFieldKeys.Power1Watts] = "power",
        [AtmosphericPlasmaRecipeFieldKeys.Power2Watts] = "power",
        [AtmosphericPlasmaRecipeFieldKeys.Power3Watts] = "power",
        [AtmosphericPlasmaRecipeFieldKeys.Power1OffsetWatts] = "power",
        [AtmosphericPlasmaRecipeFieldKeys.Power2OffsetWatts] = "power",
        [AtmosphericPlasmaRecipeFieldKeys.Power3OffsetWatts] = "power",
        [AtmosphericPlasmaRecipeFieldKeys.PowerEnabled] = "power",
        [AtmosphericPlasmaRecipeFieldKeys.PowerDurationSeconds] = "time",
        [AtmosphericPlasmaRecipeFieldKeys.GasDurationSeconds] = "time",
        [AtmosphericPlasmaRecipeFieldKeys.RotationSpeed] = "meta",
        [AtmosphericPlasmaRecipeFieldKeys.TravelSpeed] = "meta",
        [AtmosphericPlasmaRecipeFieldKeys.Angle] = "meta",
        [AtmosphericPlasmaRecipeFieldKeys.Pin] = "meta",
        [AtmosphericPlasmaRecipeFieldKeys.AdvanceMilliseconds] = "meta",
        [AtmosphericPlasmaRecipeFieldKeys.StepDurationSeconds] = "time"
    };

    /// <summary>
    /// Group definitions ordered by DisplayOrder 30, 40 and 50, all shown expanded. Group ids here
    /// are the strings that GroupMap values use for gas, power and time fields.
    /// </summary>
    private static readonly IReadOnlyList<GroupDef> Groups = new[]
    {
        new GroupDef { GroupId = "gas", Name = "气体", DisplayOrder = 30, Icon = "Gas", IsCollapsed = false },
        new GroupDef { GroupId = "power", Name = "功率", DisplayOrder = 40, Icon = "Power", IsCollapsed = false },
        new GroupDef { GroupId = "time", Name = "时间", DisplayOrder = 50, Icon = "Timer", IsCollapsed = false }
    };

    /// <summary>
    /// Builds one field definition. For Number fields, Precision becomes 2, Step 0.1, DefaultValue
    /// "0", and the supplied curveColor is kept. For other types, Precision and Step are null and
    /// CurveColor is empty even if a colour is passed. DefaultValue is "false" for Toggle and empty
    /// for Text. The English display name is the raw key value, and the setpoint path is "Recipe/"
    /// followed by that value. The process-value path is always VariablePath.Empty. IsRequired,
    /// IsReadOnly and IsSensitive are false for every field. Role defaults to StepKey; only
    /// StepDurationSeconds passes Status.
    /// </summary>
    private static RspCfgDef Create(RecipeFieldKey key, string name, KeyType keyType, FieldType fieldType, string unit, bool enabled,
        double? minValue = null, double? maxValue = null, int gridOrder = 0, string curveColor = "", RecipeFieldRole role = RecipeFieldRole.StepKey) => new()
        {
            GridOrder = gridOrder,
            Key = key,
            Role = role,
            DisplayName = name,
            DisplayNameEN = key.Value,
            StepKeyType = keyType,
            Type = fieldType,
            Unit = unit,
            IsEnabled = enabled,
            IsRequired = false,
            IsReadOnly = false,
            IsSensitive = false,
            Precision = fieldType == FieldType.Number ? 2 : null,
            MinValue = minValue,
            MaxValue = maxValue,
            Step = fieldType == FieldType.Number ? 0.1 : null,
            SetpointVariable = new VariablePath($"Recipe/{key.Value}"),
            ProcessValueVariable = VariablePath.Empty,
            DefaultValue = fieldType switch
            {
                FieldType.Number => "0",
                FieldType.Toggle => "false",
                _ => string.Empty
            },
            Description = string.Empty,
            CurveColor = fieldType == FieldType.Number ? curveColor : string.Empty
        };

    /// <summary>
    /// Both override dictionaries are empty and are created once per instance. This profile
    /// therefore supplies no overrides, and the setpoint paths built in Create are the only
    /// variable paths it defines.
    /// </summary>
    public IReadOnlyDictionary<RecipeFieldKey, string> DefaultSetpointVariablePathOverrides { get; } = new Dictionary<RecipeFieldKey, string>();
    public IReadOnlyDictionary<RecipeFieldKey, string> DefaultProcessValueVariablePathOverrides { get; } = new Dictionary<RecipeFieldKey, string>();
}
