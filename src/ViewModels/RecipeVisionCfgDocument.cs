using System.Collections.Generic;

namespace Plugin.Recipe.AtmosphericPlasma.ViewModels;
/// <summary>
/// 配方视觉配置文档,
/// 承接视觉模板配置文件。
/// </summary>
public sealed class RecipeVisionCfgDocument
{
    /// <summary>
    /// 模板集合
    /// </summary>
    public List<RecipeVisionTemplateCfg> Templates { get; set; } = new List<RecipeVisionTemplateCfg>();
}
