using System;
using System.Collections.Generic;

using Graphics;
using Graphics.Objects;
using Graphics.Objects.ScriptObjects;
using SmartView.CustomLogic;
using Xunit;

namespace Tests
{
    public class WindowsMediaPlayerTests
    {
        Button m_Button20 = new Button();

        WindowsMediaPlayer OpenScreen()
        {
            Dictionary<string, object> objects = new Dictionary<string, object> { { "Button20", m_Button20 } };
            WindowsMediaPlayer screen = new WindowsMediaPlayer();
            screen.Document = new GDocumentWrapper(new GWindow(), objects);
            return screen;
        }

        [Fact]
        public void DisposeDisposesTheButtonTheDocumentHolds()
        {
            OpenScreen().Dispose();

            Assert.True(m_Button20.IsDisposed);
        }
    }
}
