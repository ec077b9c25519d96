namespace Plugin.Recipe.AtmosphericPlasma.ViewModels;
/// <summary>
/// 配方视觉模板配置,
/// 视觉模板配置文件中的一个模板。
/// </summary>
public sealed class RecipeVisionTemplateCfg
{
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// 模板键
    /// </summary>
    public string TemplateKey { get; set; } = string.Empty;

    /// <summary>
    /// 相机引用
    /// </summary>
    public string CameraName { get; set; } = string.Empty;

    /// <summary>
    /// 相机引用文本
    /// </summary>
    public string CameraRefText { get; set; } = string.Empty;

    /// <summary>
    /// 图像来源
    /// </summary>
    public string ImageSource { get; set; } = string.Empty;

    /// <summary>
    /// 算法族
    /// </summary>
    public string Algorithm { get; set; } = string.Empty;

    /// <summary>
    /// 匹配方法
    /// </summary>
    public string Method { get; set; } = "NCC";

    /// <summary>
    /// 是否启用
    /// </summary>
    public bool IsEnabled { get; set; } = true;

    /// <summary>
    /// 匹配阈值
    /// </summary>
    public double MatchThreshold { get; set; }

    /// <summary>
    /// 最低分数
    /// </summary>
    public double MinScore { get; set; }

    /// <summary>
    /// 最大数量
    /// </summary>
    public int MaxCount { get; set; } = 1;

    /// <summary>
    /// 最大覆盖率
    /// </summary>
    public double MaxOverlap { get; set; } = 0.5;

    /// <summary>
    /// 最大角度
    /// </summary>
    public double MaxAngle { get; set; }

    /// <summary>
    /// 金字塔层级
    /// </summary>
    public int PyramidLevels { get; set; }

    /// <summary>
    /// ROI X
    /// </summary>
    public double RoiX { get; set; }

    /// <summary>
    /// ROI Y
    /// </summary>
    public double RoiY { get; set; }

    /// <summary>
    /// ROI 宽度
    /// </summary>
    public double RoiWidth { get; set; }

    /// <summary>
    /// ROI 高度
    /// </summary>
    public double RoiHeight { get; set; }

    /// <summary>
    /// 超时时间
    /// </summary>
    public int TimeoutMs { get; set; }

    /// <summary>
    /// 模板文件
    /// </summary>
    public string TemplateFile { get; set; } = string.Empty;

    /// <summary>
    /// 模板引用
    /// </summary>
    public Guid TemplateId { get; set; }

    /// <summary>
    /// 模板引用文本
    /// </summary>
    public string TemplateRefText { get; set; } = string.Empty;

    /// <summary>
    /// 描述
    /// </summary>
    public string Description { get; set; } = string.Empty;
}
