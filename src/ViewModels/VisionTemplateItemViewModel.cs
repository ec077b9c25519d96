/*
 * Holds the editable parameters of one vision match step as a bindable card, with each property
 * backed by a private field and written through the base class's SetProperty. Nothing here ties
 * properties to each other, so pairs such as a reference and its display text, or a threshold and
 * a minimum score, change independently. Clone builds an independent copy so an editor can work on
 * a draft while the source item stays unchanged.
 */
using SDM.UI.Foundation.Mvvm;

namespace Plugin.Recipe.AtmosphericPlasma.ViewModels;
/// <summary>
/// 视觉模板条目,
/// 表达一次视觉匹配动作的参数卡片。
/// </summary>
public sealed class VisionTemplateItemViewModel : ObservableObject
{
    /// <summary>
    /// The text fields start as empty strings rather than null, so a new card can be bound or
    /// serialized without null checks until a caller assigns null.
    /// </summary>
    private string _name = string.Empty;
    private string _templateKey = string.Empty;
    private string _cameraName = string.Empty;
    private string _imageSource = string.Empty;
    private string _algorithm = string.Empty;
    /// <summary>
    /// A new card defaults to the "NCC" method and to enabled; the other matching limits stay zero
    /// unless set below.
    /// </summary>
    private string _method = "NCC";
    private bool _isEnabled = true;
    private double _matchThreshold;
    private double _minScore;
    /// <summary>
    /// The defaults allow at most one match and an overlap limit of 0.5; every other numeric limit
    /// starts at zero.
    /// </summary>
    private int _maxCount = 1;
    private double _maxOverlap = 0.5;
    private double _maxAngle;
    private int _pyramidLevels;
    /// <summary>
    /// The four ROI values start at zero, so a new card has a zero-size region until a caller sets
    /// width and height.
    /// </summary>
    private double _roiX;
    private double _roiY;
    private double _roiWidth;
    private double _roiHeight;
    /// <summary>
    /// Starts at zero; this class does not enforce any range on this or other numeric values, so
    /// zero or negative values are kept as given.
    /// </summary>
    private int _timeoutMs;
    private string _templateFile = string.Empty;
    private Guid _templateId;
    private string _templateRefText = string.Empty;
    private string _cameraRefText = string.Empty;
    private string _description = string.Empty;

    /// <summary>
    /// 名称
    /// </summary>
    public string Name
    {
        get { return _name; }
        set { SetProperty(ref _name, value); }
    }

    /// <summary>
    /// 模板键
    /// </summary>
    public string TemplateKey
    {
        get { return _templateKey; }
        set { SetProperty(ref _templateKey, value); }
    }

    /// <summary>
    /// 相机引用
    /// </summary>
    public string CameraName
    {
        get { return _cameraName; }
        set { SetProperty(ref _cameraName, value); }
    }

    /// <summary>
    /// 相机引用文本
    /// </summary>
    public string CameraRefText
    {
        get { return _cameraRefText; }
        set { SetProperty(ref _cameraRefText, value); }
    }

    /// <summary>
    /// 图像来源
    /// </summary>
    public string ImageSource
    {
        get { return _imageSource; }
        set { SetProperty(ref _imageSource, value); }
    }

    /// <summary>
    /// 算法族
    /// </summary>
    public string Algorithm
    {
        get { return _algorithm; }
        set { SetProperty(ref _algorithm, value); }
    }

    /// <summary>
    /// 匹配方法
    /// </summary>
    public string Method
    {
        get { return _method; }
        set { SetProperty(ref _method, value); }
    }

    /// <summary>
    /// 是否启用
    /// </summary>
    public bool IsEnabled
    {
        get { return _isEnabled; }
        set { SetProperty(ref _isEnabled, value); }
    }

    /// <summary>
    /// 匹配阈值
    /// </summary>
    public double MatchThreshold
    {
        get { return _matchThreshold; }
        set { SetProperty(ref _matchThreshold, value); }
    }

    /// <summary>
    /// 最低分数
    /// </summary>
    public double MinScore
    {
        get { return _minScore; }
        set { SetProperty(ref _minScore, value); }
    }

    /// <summary>
    /// 最大数量
    /// </summary>
    public int MaxCount
    {
        get { return _maxCount; }
        set { SetProperty(ref _maxCount, value); }
    }

    /// <summary>
    /// 最大覆盖率
    /// </summary>
    public double MaxOverlap
    {
        get { return _maxOverlap; }
        set { SetProperty(ref _maxOverlap, value); }
    }

    /// <summary>
    /// 最大角度
    /// </summary>
    public double MaxAngle
    {
        get { return _maxAngle; }
        set { SetProperty(ref _maxAngle, value); }
    }

    /// <summary>
    /// 金字塔层级
    /// </summary>
    public int PyramidLevels
    {
        get { return _pyramidLevels; }
        set { SetProperty(ref _pyramidLevels, value); }
    }

    /// <summary>
    /// ROI X
    /// </summary>
    public double RoiX
    {
        get { return _roiX; }
        set { SetProperty(ref _roiX, value); }
    }

    /// <summary>
    /// ROI Y
    /// </summary>
    public double RoiY
    {
        get { return _roiY; }
        set { SetProperty(ref _roiY, value); }
    }

    /// <summary>
    /// ROI 宽度
    /// </summary>
    public double RoiWidth
    {
        get { return _roiWidth; }
        set { SetProperty(ref _roiWidth, value); }
    }

    /// <summary>
    /// ROI 高度
    /// </summary>
    public double RoiHeight
    {
        get { return _roiHeight; }
        set { SetProperty(ref _roiHeight, value); }
    }

    /// <summary>
    /// 超时时间
    /// </summary>
    public int TimeoutMs
    {
        get { return _timeoutMs; }
        set { SetProperty(ref _timeoutMs, value); }
    }

    /// <summary>
    /// 模板文件
    /// </summary>
    public string TemplateFile
    {
        get { return _templateFile; }
        set { SetProperty(ref _templateFile, value); }
    }

    /// <summary>
    /// 模板引用
    /// </summary>
    public Guid TemplateId
    {
        get { return _templateId; }
        set { SetProperty(ref _templateId, value); }
    }

    /// <summary>
    /// 模板引用文本
    /// </summary>
    public string TemplateRefText
    {
        get { return _templateRefText; }
        set { SetProperty(ref _templateRefText, value); }
    }

    /// <summary>
    /// 描述
    /// </summary>
    public string Description
    {
        get { return _description; }
        set { SetProperty(ref _description, value); }
    }

    /// <summary>
    /// 克隆视觉模板条目,
    /// 用于编辑器草稿隔离。
    /// </summary>
    public VisionTemplateItemViewModel Clone()
    {
        // The initializer copies all 23 properties through their setters, and it runs before the
        // new object is returned, so no listener on the copy sees those assignments. Strings and
        // Guid are immutable, which makes this member-by-member copy fully independent of the
        // source. A property added later must also be added here, or drafts will silently lose it.
        return new VisionTemplateItemViewModel
        {
            Name = Name,
            TemplateKey = TemplateKey,
            CameraName = CameraName,
            CameraRefText = CameraRefText,
            ImageSource = ImageSource,
            Algorithm = Algorithm,
            Method = Method,
            IsEnabled = IsEnabled,
            MatchThreshold = MatchThreshold,
            MinScore = MinScore,
            MaxCount = MaxCount,
            MaxOverlap = MaxOverlap,
            MaxAngle = MaxAngle,
            PyramidLevels = PyramidLevels,
            RoiX = RoiX,
            RoiY = RoiY,
            RoiWidth = RoiWidth,
            RoiHeight = RoiHeight,
            TimeoutMs = TimeoutMs,
            TemplateFile = TemplateFile,
            TemplateId = TemplateId,
            TemplateRefText = TemplateRefText,
            Description = Description
        };
    }
}
