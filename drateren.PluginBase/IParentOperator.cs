using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace drateren.PluginBase
{
    /// <summary>
    /// 程序语言。
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// Chinese is the first member and therefore default(Language).
        /// </summary>
        Chinese, English
    }
    /// <summary>
    /// 操作父程序标准接口。
    /// </summary>
    public interface IParentOperator
    {
        /// <summary>
        /// 获取框架的默认语言。
        /// </summary>
        Language FrameworkLanguage { get; }
        /// <summary>
        /// 获取正在加载的插件列表。
        /// </summary>
        Dictionary<Guid, Plugin> PluginList { get; }
        /// <summary>
        /// 工具菜单栏。
        /// </summary>
        MenuStrip Menu { get; }
        /// <summary>
        /// 插件专用Tab标签。
        /// </summary>
        TabControl Container { get; }
        /// <summary>
        /// 状态信息栏。
        /// </summary>
        StatusStrip Status { get; }
        /// <summary>
        /// 移除选定的TabPage。
        /// </summary>
        void RemoveTabPage(TabPage target);
        /// <summary>
        /// 移除选定的插件。
        /// </summary>
        void RemovePlugin(Guid ID);
        /// <summary>
        /// 移除状态信息栏，请注意调用顺序，状态信息栏的卸载应该在所有内容最后才能进行。
        /// </summary>
        void RemoveStatus(ToolStripItem target);
    }
}
