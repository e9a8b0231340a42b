using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelreLix.Interface;
using WelreLix.Lib.CommonLib;
using WelreLix.Lib.SystemLib;

namespace WelreLix.BaseForm
{
    /// <summary>
    /// 主檔窗體: loads the master table that _ServiceType names into MasterXmlDataSet and
    /// bdsMaster before the Load handlers run, binds the edt* controls, and saves or cancels the
    /// master's edits.
    /// </summary>
    public class frmBaseB0 : frmBase
    {
        public delegate void MasterBeforeSave(DataRowView ADataRowView);

        /// <summary>
        /// Raised with the current row before a save; a handler stops the save with UtilLib.Abort.
        /// </summary>
        public event MasterBeforeSave OnMasterBeforeSave;

        private IContainer baseComponents;
        protected Panel pnlMainBtns;
        protected BindingSource bdsMaster;
        protected ImageList manImageList;
        protected ImageList smallManList;

        protected DataServiceType _ServiceType;
        protected BindingSource _bdsMaster;

        protected DataSet MasterXmlDataSet { get; private set; }

        protected SysLib.MasterState MasterState { get; private set; }

        public frmBaseB0()
        {
            this.baseComponents = new Container();
            this.pnlMainBtns = new Panel();
            this.bdsMaster = new BindingSource(this.baseComponents);
            this.manImageList = new ImageList(this.baseComponents);
            this.smallManList = new ImageList(this.baseComponents);
            this.SuspendLayout();
            this.pnlMainBtns.Dock = DockStyle.Top;
            this.pnlMainBtns.Location = new Point(0, 0);
            this.pnlMainBtns.Name = "pnlMainBtns";
            this.pnlMainBtns.Size = new Size(600, 39);
            this.pnlMainBtns.TabIndex = 0;
            this.manImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.manImageList.ImageSize = new Size(32, 32);
            this.smallManList.ColorDepth = ColorDepth.Depth32Bit;
            this.smallManList.ImageSize = new Size(16, 16);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.pnlMainBtns);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && baseComponents != null)
                baseComponents.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                GetAllRecord();
                SetDataBinding(this);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 取得主檔資料: the table named by _ServiceType, from its schema and user data files.
        /// </summary>
        protected virtual void GetAllRecord()
        {
            string sTable = _ServiceType.ToString().ToLower();
            MasterXmlDataSet = ServiceProvider.GetSysDataService().GetXmlEncryptData(
                GlobalVar.AppInfo.XmlSchemaPath + sTable + ".xml", GlobalVar.AppInfo.XmlUserDataPath + sTable + ".xml");
            MasterXmlDataSet.AcceptChanges();
            bdsMaster.DataSource = MasterXmlDataSet;
            bdsMaster.DataMember = MasterXmlDataSet.Tables[0].TableName;
            _bdsMaster = bdsMaster;
        }

        /// <summary>
        /// 繫結: each TextBox named edtXXXX shows column XXXX of bdsMaster.
        /// </summary>
        protected virtual void SetDataBinding(Control MCtrl)
        {
            foreach (Control c in MCtrl.Controls)
            {
                if (c is TextBox && c.Name.StartsWith("edt") && c.DataBindings["Text"] == null)
                    c.DataBindings.Add(new Binding("Text", bdsMaster, c.Name.Substring(3), true));
                SetDataBinding(c);
            }
        }

        protected void SetStatus(SysLib.MasterState AState)
        {
            MasterState = AState;
            SetButtonStatus(AState);
            SetTextBoxStatus(AState);
        }

        protected virtual void SetButtonStatus(SysLib.MasterState AState)
        {
        }

        /// <summary>
        /// The edt* text boxes are read-only while browsing.
        /// </summary>
        protected virtual void SetTextBoxStatus(SysLib.MasterState AState)
        {
            SetReadOnly(this, AState == SysLib.MasterState.Browse);
        }

        private static void SetReadOnly(Control MCtrl, bool bReadOnly)
        {
            foreach (Control c in MCtrl.Controls)
            {
                if (c is TextBox && c.Name.StartsWith("edt"))
                    ((TextBox)c).ReadOnly = bReadOnly;
                SetReadOnly(c, bReadOnly);
            }
        }

        /// <summary>
        /// 存檔: OnMasterBeforeSave checks the current row, then DoMasterSave writes it. The
        /// exception UtilLib.Abort throws ends the save quietly.
        /// </summary>
        protected void SaveMaster()
        {
            // Validating every edit control writes its bound value to the row.
            this.ValidateChildren();
            try
            {
                if (OnMasterBeforeSave != null)
                    OnMasterBeforeSave((DataRowView)bdsMaster.Current);
                DoMasterSave();
            }
            catch (OperationCanceledException)
            {
            }
        }

        protected virtual void DoMasterSave()
        {
            SysApplyUpdates();
        }

        /// <summary>
        /// Writes the master data set to "{_ServiceType}.XML" in the user data folder.
        /// </summary>
        protected virtual bool SysApplyUpdates()
        {
            bdsMaster.EndEdit();
            DataSet ds = DataLib.GetDataTable(bdsMaster).DataSet;
            ServiceProvider.GetSysDataService().SaveXmlData(ds, GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", _ServiceType));
            ds.AcceptChanges();
            SetStatus(SysLib.MasterState.Browse);
            return true;
        }

        protected virtual void DoMasterCancel()
        {
            CancelUpdates();
            SetStatus(SysLib.MasterState.Browse);
        }

        /// <summary>
        /// Rejects the master's edits.
        /// </summary>
        protected virtual void CancelUpdates()
        {
            bdsMaster.CancelEdit();
            DataLib.GetDataTable(bdsMaster).RejectChanges();
        }
    }
}
