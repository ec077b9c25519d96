/*
 * Describes the atmospheric plasma product to the host as one fixed definition object. It gives
 * the product and recipe profile ids, the capability flags, the ordered process stages, the run
 * metrics with their data source paths, the commissioning tasks and the fault kinds. Two small
 * factory helpers build the task and fault entries so each list stays one line per item.
 */
using SDM.Plugin.SDK.Exps;

namespace Plugin.Recipe.AtmosphericPlasma.Services;

public sealed class ExpsProvider : IProductExpsProvider
{
    /// <summary>
    /// Built once per instance. RecipeProfileId matches the ProfileId that RecipeEditorProvider
    /// reports, which is how the two are tied to the same profile. Capabilities combines four flags
    /// with bitwise OR.
    /// </summary>
    public ProductExpsDef Def { get; } = new()
    {
        ProductId = "AtmosphericPlasma",
        DisplayName = "大气等离子",
        IndustryPackIds = ["AtmosphericPlasma"],
        RecipeProfileId = "AtmosphericPlasma",
        Capabilities = ProductExpsCapabilities.Trajectory
            | ProductExpsCapabilities.Vision
            | ProductExpsCapabilities.PlasmaPower
            | ProductExpsCapabilities.MeasurementHead,
        ProcessStages = ["上料定位", "视觉定位", "轨迹对位", "等离子处理", "质量确认", "下料"],
        RunMetrics =
        [
            new ExpsMetricDef { MetricId = "TrajectoryProgress", DisplayName = "轨迹进度", Unit = "%", Source = "Trajectory/Progress" },
            new ExpsMetricDef { MetricId = "TravelSpeed", DisplayName = "运行速度", Unit = "mm/s", Source = "Motion/Speed" },
            new ExpsMetricDef { MetricId = "WorkDistance", DisplayName = "工作距离", Unit = "mm", Source = "Vision/WorkDistance" },
            new ExpsMetricDef { MetricId = "PlasmaPower", DisplayName = "等离子功率", Unit = "W", Source = "Plasma/Power/Forward" },
            new ExpsMetricDef { MetricId = "VisionOffset", DisplayName = "视觉偏移", Unit = "mm", Source = "Vision/Offset" }
        ],
        CommissioningTasks =
        [
            Task("AxisHoming", "轴回零与限位检查", "Motion", "Motion.AxisControl", true),
            Task("VisionCalibration", "相机标定与视觉定位", "Vision", "Vision.Calibration", true),
            Task("Setup", "Setup 配置", "WorkPoint", "Point.Setup", true),
            Task("TrajectoryDryRun", "轨迹空跑", "Trajectory", "Trajectory.Editor", true),
            Task("GasPowerStability", "气体与功率稳定性", "PlasmaPower", "Platform.Maintenance", true)
        ],
        Faults =
        [
            Fault("TrajectoryDeviation", "轨迹偏差", "Trajectory"),
            Fault("VisionPositioning", "视觉定位失败", "Vision"),
            Fault("WorkDistance", "工作距离异常", "TrajectoryHead"),
            Fault("MotionLimit", "运动限位或碰撞", "Motion"),
            Fault("GasPower", "供气或电源异常", "PlasmaPower")
        ]
    };

    /// <summary>
    /// Inside this class this helper hides System.Threading.Tasks.Task. Every task it builds gets
    /// Intent "Debug", and all five calls above pass required as true.
    /// </summary>
    private static ExpsTaskDef Task(string id, string name, string role, string viewId, bool required) =>
        new()
        {
            TaskId = id,
            DisplayName = name,
            Intent = "Debug",
            TargetViewId = viewId,
            EquipmentRole = role,
            RequiredForCommissioning = required
        };

    /// <summary>
    /// Builds a fault entry with an id, a display name and the equipment role it belongs to; no
    /// other fields are set.
    /// </summary>
    private static ExpsFaultDef Fault(string id, string name, string role) =>
        new()
        {
            FaultId = id,
            DisplayName = name,
            EquipmentRole = role
        };
}
