using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Enkm_Configurator.Tests
{
    public class ObjectTests
    {
        [Fact]
        public void WindowOpensWithMenusAndTemplates()
        {
            FormHarness.Run(h =>
            {
                Assert.True(h.Form.Visible);
                Assert.Equal(6, h.Get<ToolStripMenuItem>("cmsiCreateEnkm").DropDownItems.Count);
                h.Click("оПрограммеToolStripMenuItem_Click");
                h.Click("tsmiExit_Click");
                Assert.True(h.Form.IsDisposed || !h.Form.Visible);
            });
        }

        [Fact]
        public void OpenedFileShowsItsPanelFilled()
        {
            FormHarness.Run(h =>
            {
                TreeNode enkm = h.Open(h.Template("ЭНКМ-3 v2.3"));
                Assert.Equal("ЭНКМ-3 V2.3", enkm.Text);
                h.Select(enkm);
                Assert.True(h.Get<Panel>("panelMainEnkm2").Visible);
                Assert.Empty(h.Messages);
            });
        }
    }
}
