// Stand-in for the SmartView runtime's Graphics: the screen's window, its button and the document that holds them.
using System;
using System.Collections.Generic;

using Kernel.Logic;

namespace Graphics
{
    public interface IGWindow : ILogicalUnit
    {
        double Width { get; set; }
        double Height { get; set; }
        double Left { get; set; }
        double Top { get; set; }
        string Title { get; set; }

        void Maximize();
        void Minimize();
        void Restore();
        void Close();
        void Print(string title);
    }

    public class GWindow : IGWindow
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
        public string Title { get; set; }

        public void Maximize()
        {
            Console.WriteLine("Window maximized: " + Title);
        }

        public void Minimize()
        {
            Console.WriteLine("Window minimized: " + Title);
        }

        public void Restore()
        {
            Console.WriteLine("Window restored: " + Title);
        }

        public void Close()
        {
            Console.WriteLine("Window closed: " + Title);
        }

        public void Print(string title)
        {
            Console.WriteLine("Window printed: " + title);
        }
    }
}

namespace Graphics.Objects
{
    public interface IButton : ILogicalUnit, IDisposable
    {
    }

    public class Button : IButton
    {
        public bool IsDisposed;

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}

namespace Graphics.Objects.ScriptObjects
{
    public interface IGDocumentWrapper
    {
        IGWindow getWindow();
        object getScriptGraphicObjectByName(string name);
    }

    public class GDocumentWrapper : IGDocumentWrapper
    {
        IGWindow m_oWindow;

        //画面上的图形对象, 按名称
        Dictionary<string, object> m_Objects;

        public GDocumentWrapper(IGWindow window, Dictionary<string, object> objects)
        {
            m_oWindow = window;
            m_Objects = objects;
        }

        public IGWindow getWindow()
        {
            return m_oWindow;
        }

        public object getScriptGraphicObjectByName(string name)
        {
            object graphicObject;
            m_Objects.TryGetValue(name, out graphicObject);
            return graphicObject;
        }
    }
}
