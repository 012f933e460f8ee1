using System;
using System.Collections.Generic;
using System.Linq;

using Kernel;
using Kernel.Data;
using Kernel.Device;
using Kernel.Tag;
using Kernel.Logic;
using Kernel.Script;
using Kernel.AppClient;

using Graphics;
using Graphics.Objects;
using Graphics.Objects.ScriptObjects;

using Kernel.Path;
using Kernel.Web;

namespace SmartView.CustomLogic
{
    public class WindowsMediaPlayer : IDocumentLogic, IDisposable
    {
        #region Attributs

        /// <summary>
        /// Static, so every instance shares one window: setting Document on any instance replaces
        /// it, and Dispose on any instance clears it for all. Until Document is set, and after
        /// Dispose, the static window helpers throw NullReferenceException.
        /// </summary>
        static IGWindow m_oWindow;

        static bool IsRunningWeb; //新增判断是否为Web

        IButton m_Button20;

        Dictionary<string, ScriptTagWrapper> m_ScreenTags = new Dictionary<string, ScriptTagWrapper>();

        #endregion

        #region IDocumentLogic Members

        public IGDocumentWrapper Document
        {
            set
            {
                m_oWindow = value.getWindow();

                #region 获取指定的图形对象

                // A null lookup result stays null after the cast, and Dispose checks for that.
                m_Button20 = (IButton)value.getScriptGraphicObjectByName("Button20");

                #endregion
            }
        }

        #endregion

        #region Window对象的属性和方法

        static IGWindow Window { get { return m_oWindow; } }
        static double Width { set { m_oWindow.Width = value; } get { return m_oWindow.Width; } }
        static double Height { set { m_oWindow.Height = value; } get { return m_oWindow.Height; } }
        static double Left { set { m_oWindow.Left = value; } get { return m_oWindow.Left; } }
        static double Top { set { m_oWindow.Top = value; } get { return m_oWindow.Top; } }
        static string Title { set { m_oWindow.Title = value; } get { return m_oWindow.Title; } }

        static void Maximize() { m_oWindow.Maximize(); }
        static void Minimize() { m_oWindow.Minimize(); }
        static void Restore() { m_oWindow.Restore(); }
        static void Close() { m_oWindow.Close(); }
        static void Print(string title) { m_oWindow.Print(title); }

        #endregion

        #region 访问图形对象的属性

        IButton Button20 { get { return m_Button20; } }

        #endregion

        #region 实现变量查询、修改操作

        //设置变量
        public void setScreenTag(string varName, ScriptTagWrapper tag)
        {
            // Changing is raised before the dictionary is updated and Changed after it, so
            // Changing handlers still read the old tag through getScreenTag.
            OnScreenTagChanging(varName);
            // The indexer adds a new name or replaces the existing tag. A null name throws
            // ArgumentNullException.
            m_ScreenTags[varName] = tag;
            OnScreenTagChanged(varName);
        }

        //获取变量
        public ScriptTagWrapper getScreenTag(string varName)
        {
            ScriptTagWrapper tag;
            // Returns null when the name is not bound.
            m_ScreenTags.TryGetValue(varName, out tag);
            return tag;
        }

        //获取变量的当前值
        public object getScreenTagValue(string screenTagExpr)
        {
            // Any failure, such as a null expression or an unbound first segment, is swallowed and
            // the method returns null.
            try
            {
                string[] arrayVar = new string[] { screenTagExpr };

                if (screenTagExpr.Contains('.'))
                {
                    arrayVar = screenTagExpr.Split('.');
                }

                // Only the part of the tag's full name after its last '/' is kept, and '#' is
                // stripped from the first segment before lookup. For example, "#Motor.Speed" bound
                // to a tag named "A/B/Pump" becomes "Pump.Speed". An unknown first segment makes
                // getScreenTag return null, so this line throws.
                string strScreenTagExpr = getScreenTag(arrayVar[0].Replace("#", ""))._Name.Split('/').Last();
                if (arrayVar.Length > 1)
                {
                    //假如是结构体变量
                    for (int i = 1; i < arrayVar.Length; i++)
                    {
                        strScreenTagExpr = strScreenTagExpr + "." + arrayVar[i];
                    }
                }
                return ScreenTagItem.NormalizeRuntimeCall(strScreenTagExpr);

            }
            catch
            {

            }

            return null;
        }

        //定义ScreenTag即将变化事件
        public event ScreenTagChangingHandler ScreenTagChanging;

        //注册ScreenTag即将变化事件
        public void RegisterOnScreenTagChanging(ScreenTagChangingHandler handler)
        {
            if (ScreenTagChanging == null)
            {
                ScreenTagChanging += handler;
            }
            else
            {
                // Entries with the same method and target are removed first, so registering a
                // handler twice still leaves it attached only once.
                UnregisterOnScreenTagChanging(handler);
                ScreenTagChanging += handler;
            }
        }

        //取消注册ScreenTag即将变化事件
        public void UnregisterOnScreenTagChanging(ScreenTagChangingHandler handler)
        {
            if (ScreenTagChanging != null)
            {
                // GetInvocationList returns an array copy, so removing handlers inside this loop
                // is allowed.
                foreach (Delegate d in ScreenTagChanging.GetInvocationList())
                {
                    if (d.Method == handler.Method && d.Target == handler.Target)
                    {
                        ScreenTagChanging -= (ScreenTagChangingHandler)d;
                    }
                }
            }
        }
        //ScreenTag即将变化事件
        private void OnScreenTagChanging(string screenTag)
        {
            // Raise the ScreenTagChanging event.
            if (ScreenTagChanging != null)
            {
                ScreenTagChanging(screenTag);
            }
        }

        //定义ScreenTag变化后事件
        public event ScreenTagChangedHandler ScreenTagChanged;

        //注册ScreenTag变化后事件
        public void RegisterOnScreenTagChanged(ScreenTagChangedHandler handler)
        {
            if (ScreenTagChanged == null)
            {
                ScreenTagChanged += handler;
            }
            else
            {
                UnregisterOnScreenTagChanged(handler);
                ScreenTagChanged += handler;
            }
        }

        //取消注册ScreenTag变化后事件
        public void UnregisterOnScreenTagChanged(ScreenTagChangedHandler handler)
        {
            if (ScreenTagChanged != null)
            {
                foreach (Delegate d in ScreenTagChanged.GetInvocationList())
                {
                    if (d.Method == handler.Method && d.Target == handler.Target)
                    {
                        ScreenTagChanged -= (ScreenTagChangedHandler)d;
                    }
                }
            }
        }
        //ScreenTag已经变化事件
        private void OnScreenTagChanged(string screenTag)
        {
            // Raise the ScreenTagChanged event.
            if (ScreenTagChanged != null)
            {
                ScreenTagChanged(screenTag);
            }
        }
        #endregion







        #region IDisposable Members

        public void Dispose()
        {
            //Control Value Dispose
            if (Button20 != null) Button20.Dispose();


            //Screen Windows Script Dispose
            m_oWindow = null;

        }
        #endregion

        #region 窗口事件和控件事件处理程序

        #region Button20.MouseUp event handler.
        public  void Button20_MouseUp(ILogicalUnit sender)
        {
            PHIFunctionLibrary.Libs.SVApplications.Run("wmplayer.exe");
        }
        #endregion

        #region Startup event handler.
        public void Startup(ILogicalUnit sender)
        {
            RunServiceClientHelper.RunServiceClient("Startup");
        }
        #endregion
        #endregion
    }
}
