using System;
using System.Windows.Forms;

public partial class MainForm3 : Form
{
    internal bool zu()
    {
        throw new NotImplementedException();
    }

    private void MainFormLoad(object sender, EventArgs e)
    {
    }

    private void MainFormClosing(object sender, FormClosingEventArgs e)
    {
        throw new NotImplementedException();
    }

    private void HandleTreeNodeSelect(object sender, TreeViewEventArgs e)
    {
        throw new NotImplementedException();
    }

    private void HandleResultGridCell(object sender, DataGridViewCellEventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnEditMenuClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnViewMenuClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnHelpMenuClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExportMenuItemClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExitMenuItemClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnAboutMenuItemClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnSettingsMenuItemClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnLogMenuItemClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnOpenButtonMouseEnter(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnOpenButtonMouseLeave(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExportButtonClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExportButtonMouseEnter(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExportButtonMouseLeave(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnStopButtonClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnStopButtonMouseEnter(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnStopButtonMouseLeave(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnRefreshButtonClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnRefreshButtonMouseEnter(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnRefreshButtonMouseLeave(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExitButtonClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExitButtonMouseEnter(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnExitButtonMouseLeave(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnHelpButtonClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnHelpButtonMouseEnter(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnHelpButtonMouseLeave(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void OnFooterPictureClick(object sender, EventArgs e)
    {
        throw new NotImplementedException();
    }

    private void RenderMetaRow(ItemInfo obj, int counter)
    {
        throw new NotImplementedException();
    }

    private void RenderItemRow(TextBlock obj, int counter)
    {
        throw new NotImplementedException();
    }

    private void RenderBatchRow(SettingValues obj, int counter)
    {
        throw new NotImplementedException();
    }

    private void RenderRecordRow(RecordFields obj, int counter)
    {
        throw new NotImplementedException();
    }

    private void ScheduleRefresh(int Index, int No, int iGridRow)
    {
        throw new NotImplementedException();
    }

    private void ConfigureGridStyles()
    {
        throw new NotImplementedException();
    }

    private void ConfigureGridWidths()
    {
        throw new NotImplementedException();
    }

    private void ConfigureGridVisibility()
    {
        throw new NotImplementedException();
    }

    private void ConfigureGridColumns()
    {
        throw new NotImplementedException();
    }

    private void UpdateLabel(ref Label label)
    {
        throw new NotImplementedException();
    }

    private string ExtractText(object value)
    {
        throw new NotImplementedException();
    }
}
