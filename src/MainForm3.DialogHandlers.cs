using System.ComponentModel;
using System.Windows.Forms;

public partial class MainForm3 : Form
{
    private sealed partial class FormContext
    {
        public void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only when a dialog item exists and was closed with OK; otherwise closing the
            // dialog starts no export and leaves the form state untouched.
            if (this.Item != null && !this.Item.Cancelled)
            {
                this.Owner.databaseFilePath = this.Item.ResultPath;
                FormContext.SetControlVisible(this.Owner.statusLabel2, true);
                FormContext.SetToolItemVisible(this.Owner.progressBar, true);
                // The flag is raised before the tree is cleared and the worker starts, so anything
                // checking it during the export already sees it set.
                this.Owner.isExporting = true;
                // The folder tree is emptied first so nodes from a previous database never mix
                // with those the new export adds.
                FormContext.ClearTreeNodes(FormContext.GetTreeNodes(this.Owner.FolderTree));
                // A fresh worker is created on every export; the previous reference in the owner
                // is replaced, not reused.
                this.Owner.exportWorker = FormContext.CreateWorker();
                FormContext.AttachDoWork(this.Owner.exportWorker, new DoWorkEventHandler(this.Owner.RunExportWork));
                FormContext.RunWorker(this.Owner.exportWorker);
                // Dropping the item means a second close event for the same dialog cannot start
                // another export.
                this.Item = null;
            }
        }
        internal static void SetControlVisible(System.Windows.Forms.Control control, bool visible)
        {
            control.Visible = visible;
        }
        internal static void SetToolItemVisible(ToolStripItem item, bool visible)
        {
            item.Visible = visible;
        }
        internal static TreeNodeCollection GetTreeNodes(TreeView treeView)
        {
            return treeView.Nodes;
        }
        internal static void ClearTreeNodes(TreeNodeCollection nodes)
        {
            nodes.Clear();
        }
        internal static BackgroundWorker CreateWorker()
        {
            return new BackgroundWorker();
        }
        internal static void AttachDoWork(BackgroundWorker worker, DoWorkEventHandler handler)
        {
            worker.DoWork += handler;
        }
        internal static void RunWorker(BackgroundWorker worker)
        {
            worker.RunWorkerAsync();
        }
    }

    private sealed class ControlEnabler
    {
        public AboutForm Report;

        public MainForm3 Owner;

        public ControlEnabler()
        {
        }

        /// <summary>
        /// Re-enables the owner window once the about dialog closes; releasing the reference first
        /// lets the dialog be collected.
        /// </summary>
        public void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Report = null;
            ControlEnabler.SetControlEnabled(this.Owner, true);
        }
        internal static void SetControlEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }
    }

    private sealed class PanelEnabler
    {
        public CredentialForm Model;

        public MainForm3 Owner;

        public PanelEnabler()
        {
        }

        /// <summary>
        /// Re-enables the owner window once the credential dialog closes, mirroring the about
        /// dialog handling.
        /// </summary>
        public void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Model = null;
            PanelEnabler.SetControlEnabled(this.Owner, true);
        }
        internal static void SetControlEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }
    }

    private delegate void ItemCounterHandler(ItemInfo obj, int counter);

    public delegate void RefreshHandler();
    private delegate void RebuildCallback();
    private delegate void ItemProgressHandler(ItemInfo obj, int counter);
    private delegate void BatchCounterHandler(SettingValues obj, int counter);
    public delegate void NodeCallback(TreeNode treeNodes, string strSource, int iImage, int yImage, string nameoffolderonly);
    private delegate void GridRowHandler(int Index, int No, int iGridRow);
    private delegate void ChunkCounterHandler(TextBlock obj, int counter);
    private delegate void RecordCounterHandler(RecordFields obj, int counter);
    private delegate void ClearStatusCallback();
}
