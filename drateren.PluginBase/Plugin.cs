/*
 * Defines an abstract plugin base whose metadata are overridable read-only properties, with
 * attributes that let a PropertyGrid show them under display names and categories. The public
 * Initialize takes a host operator and copies its menu strip, status strip and last tab page into
 * protected fields. It then stores the operator in a static field and runs the protected
 * Initialize that subclasses override. Dispose is an empty virtual hook for releasing plugin
 * resources.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace drateren.PluginBase
{
    /// <summary>
    /// Plugin的类型。
    /// </summary>
    public enum PluginType
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in this order, and Type below returns the
        /// first by default.
        /// </summary>
        显示插件, 功能插件, 其他插件
    }
    /// <summary>
    /// Plugin基类。
    /// </summary>
    public abstract class Plugin
    {
        #region Basic Properties
        /// <summary>
        /// 插件编号。
        /// </summary>
        [DisplayName("插件编号"), Category("基本属性"), Description("插件的唯一编号，可以被其他插件作为依赖凭证。")]
        public virtual Guid ID
        {
            get { return Guid.NewGuid(); }
        }
        /// <summary>
        /// 插件作者。
        /// </summary>
        [DisplayName("插件作者"), Category("基本属性"), Description("插件编写者。")]
        public virtual string Author
        {
            get { return "drateren"; }
        }
        /// <summary>
        /// 插件名。
        /// </summary>
        [DisplayName("插件名称"), Category("基本属性")]
        public virtual string Name
        {
            get { return "Plugin"; }
        }
        /// <summary>
        /// 插件说明。
        /// </summary>
        [DisplayName("插件说明"), Category("基本属性"), Description("关于此插件的说明信息。")]
        public virtual string Description
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// 插件版本。
        /// </summary>
        [DisplayName("插件版本号"), Category("基本属性"), Description("插件的发布版本号，通常此值越高功能就越多，BUG出现概率就越少。")]
        public virtual Version Version
        {
            get { return new Version(1, 0, 0); }
        }
        /// <summary>
        /// 发布时间。
        /// </summary>
        [DisplayName("发布时间"), Category("基本属性"), Description("此版本插件的发布时间。")]
        public virtual DateTime PublishTime
        {
            get { return DateTime.Parse("2010-10-07 00:00:00"); }
        }
        /// <summary>
        /// 插件类型。
        /// </summary>
        [DisplayName("插件类型"), Category("基本属性"), Description("插件的类型，包括显示插件、功能插件和其他插件，可让框架确定插件的用途以分派资源。")]
        public virtual PluginType Type
        {
            get { return PluginType.显示插件; }
        }
        /// <summary>
        /// 设置此插件专用Tab标签页的名称。
        /// </summary>
        [Browsable(false)]
        public virtual string TabPageName
        {
            // Browsable(false) keeps this out of a PropertyGrid, unlike the metadata above.
            get { return string.Empty; }
        }

        #endregion

        /// <summary>
        /// 工具菜单栏。
        /// </summary>
        protected MenuStrip Menu;
        /// <summary>
        /// 插件专用Tab标签。
        /// </summary>
        protected TabPage Container;
        /// <summary>
        /// 状态信息栏。
        /// </summary>
        protected StatusStrip Status;
        /// <summary>
        /// 宿主操作模块。
        /// </summary>
        protected static IParentOperator ParentOperator;
        /// <summary>
        /// 初始化插件。
        /// </summary>
        public void Initialize(IParentOperator op)
        {
            this.Menu = op.Menu;
            // The plugin's page is taken to be the last page in the host's TabControl, so the host
            // must add that page before calling Initialize; with no pages the index is -1 and the
            // indexer throws.
            this.Container = op.Container.TabPages[op.Container.TabPages.Count - 1];
            this.Status = op.Status;
            // The field is static, so every Plugin instance shares it and the last Initialize call
            // sets it for all.
            ParentOperator = op;
            // This runs after the fields are set, so an override can already use Menu, Container
            // and Status.
            Initialize();
        }
        /// <summary>
        /// 真正的初始化函数，请在子类中重写。
        /// </summary>
        protected virtual void Initialize()
        { }
        /// <summary>
        /// 释放插件资源。
        /// </summary>
        public virtual void Dispose()
        { }
    }
}
