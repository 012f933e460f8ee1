using System;
using System.Collections.Generic;

using Kernel.Data;
using Kernel.Tag;

using Graphics;
using Graphics.Objects;
using Graphics.Objects.ScriptObjects;

using SmartView.CustomLogic;

namespace Example
{
    //代替SmartView运行时: 打开画面, 触发其事件, 关闭画面
    class Program
    {
        /// <summary>
        /// Runs one screen the way the runtime would: open it, fire its events, then dispose it.
        /// </summary>
        static void Main()
        {
            GWindow window = new GWindow();
            window.Title = "WindowsMediaPlayer";
            Button button20 = new Button();
            Dictionary<string, object> objects = new Dictionary<string, object> { { "Button20", button20 } };

            WindowsMediaPlayer screen = new WindowsMediaPlayer();
            screen.Document = new GDocumentWrapper(window, objects);

            // The runtime value is keyed by the last segment of the tag path, so "/Player/Volume"
            // is read under Volume and "#Volume" prints 80.
            ScreenTagItem.Values["Volume"] = 80;
            ScriptTagWrapper volume = new ScriptTagWrapper();
            volume._Name = "/Player/Volume";
            screen.setScreenTag("Volume", volume);
            Console.WriteLine("#Volume = " + screen.getScreenTagValue("#Volume"));

            screen.Startup(window);
            // This starts the first wmplayer.exe found on PATH.
            screen.Button20_MouseUp(button20);
            screen.Dispose();
        }
    }
}
