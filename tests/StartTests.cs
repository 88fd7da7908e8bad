/*
 * Shows a new MainForm3 and searches its whole control tree for a visible menu, a tool strip with
 * items that is neither menu nor status strip, the visible folder tree, a grid and a browser. It
 * also checks that the tree's image list holds 21 images.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowOpensWithMenuToolbarTreeGridAndPreview()
    {
        using (MainForm3 form = new MainForm3())
        {
            form.Show();
            Application.DoEvents();

            List<Control> controls = Ui.AllControls(form).ToList();
            Assert.True(form.Visible);
            Assert.Contains(controls, c => c is MenuStrip && c.Visible);
            Assert.Contains(controls, c => c is ToolStrip && !(c is MenuStrip) && !(c is StatusStrip) && ((ToolStrip)c).Items.Count > 0);
            Assert.Contains(controls, c => c == form.FolderTree && c.Visible);
            Assert.Contains(controls, c => c is DataGridView);
            Assert.Contains(controls, c => c is WebBrowser);
            Assert.Equal(21, form.FolderTree.ImageList.Images.Count);
        }
    }
}
