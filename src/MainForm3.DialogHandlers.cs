using System.ComponentModel;
using System.Windows.Forms;

public partial class MainForm3 : Form
{
    private sealed partial class FormContext
    {
        public void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only when a dialog item exists and was closed with OK; otherwise closing the
            // dialog starts no import and leaves the form state untouched.
            if (this.Item != null && !this.Item.Cancelled)
            {
                this.Owner.databaseFilePath = this.Item.ResultPath;
                FormContext.SetControlVisible(this.Owner.statusLabel2, true);
                FormContext.SetToolItemVisible(this.Owner.progressBar, true);
                // The flag is raised before the tree is cleared and the worker starts, so anything
                // checking it during the import already sees it set.
                this.Owner.isSingleDatabase = true;
                // The folder tree is emptied first so nodes from a previous database never mix
                // with those the new import adds.
                FormContext.ClearTreeNodes(FormContext.GetTreeNodes(this.Owner.FolderTree));
                // A fresh worker is created on every import; the previous reference in the owner
                // is replaced, not reused.
                this.Owner.importWorker = FormContext.CreateWorker();
                FormContext.AttachDoWork(this.Owner.importWorker, new DoWorkEventHandler(this.Owner.RunImportWork));
                FormContext.RunWorker(this.Owner.importWorker);
                // Dropping the item means a second close event for the same dialog cannot start
                // another import.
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
    private delegate void TaskRowHandler(ItemInfo obj, int counter);
    private delegate void MailRowHandler(SettingValues obj, int counter);
    public delegate void NodeCallback(TreeNode treeNodes, string strSource, int iImage, int yImage, string nameoffolderonly);
    private delegate void GridRowHandler(int index, int number, int rowIndex);
    private delegate void CalendarRowHandler(TextBlock obj, int counter);
    private delegate void ContactRowHandler(RecordFields obj, int counter);
    private delegate void ClearStatusCallback();
}
