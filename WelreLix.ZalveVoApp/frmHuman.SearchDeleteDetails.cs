/*
 * Fills listView1 with contact rows from the H_INFOS table of MasterXmlDataSet, chosen by first
 * letter, all rows, a text search, a tree node or a label, and every listing builds its item the
 * same way: an image index from INFO024 and subitems ending in INFO800 at index 6. Clicking a list
 * item or selecting a tree node filters bdsMaster, sets mastguid and calls fillDataSet, which
 * reloads the links, files, pictures, circle, reminder and schedule data sets into new bds*
 * binding sources and fills the detail tabs. btnDelete_Click uses those same bds* sources to
 * remove a contact and its dependent rows, saving each table to its XML file before accepting its
 * changes, and then calls RushForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelreLix.Interface;
using WelreLix.Lib.SystemLib;
using SystemLib = WelreLix.Lib.SystemLib;
using WinMarket;
using WelreLix.Components;

namespace WelreLix.ZalveVoApp
{
    public partial class frmHuman : BaseForm.frmBaseM
    {
        #region
        /// <summary>
        /// Lists only the rows whose INFO001 passes the V test; the W, X, Y and Z handlers below
        /// repeat this body with their own letter. A new Classfun is made for every row. Example:
        /// INFO001 "vera" gives "v" and is listed by the second test whatever ChineseCap returns;
        /// an empty INFO001 becomes " " after PadRight(1), so Substring(0, 1) cannot throw, and the
        /// row is kept only if ChineseCap(" ") returns "V".
        /// </summary>
        private void toolStripButtonV_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。

            // Select() with no filter returns every row of the table; the letter test is done in
            // code below rather than in a filter expression.
            DataRow[] MasterRows = MasterXmlDataSet.Tables["H_INFOS"].Select();
            //更新大图标模式显示
            foreach (DataRow MasterRow in MasterRows)
            {
                // ChineseCap is applied to the first character of INFO001. The row is shown when
                // it returns V or when that character is a lowercase v. An empty
                // INFO001 is padded to one space first.
                Classfun class0 = new Classfun();
                //如果首字母为"V",则在列表中现实。
                if (class0.ChineseCap(MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "V" || MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1) == "v")
                {

                    // The image index comes from INFO024: 1 for "男", 2 for "女", and 0 for anything
                    // else, including a DBNull value, whose ToString is empty.
                    int imageNo;
                    if (MasterRow["INFO024"].ToString() == "男")
                        imageNo = 1;
                    else if (MasterRow["INFO024"].ToString() == "女")
                        imageNo = 2;
                    else
                        imageNo = 0;
                    // The item starts with empty text and the chosen image index; the old subitems
                    // are cleared before the columns are filled in.
                    ListViewItem liHuman = new ListViewItem("", imageNo);
                    liHuman.SubItems.Clear();
                    // Subitem 0 carries INFO001 as the item text, and the six added subitems give
                    // INFO001, INFO009, INFO010, INFO004, INFO013 and INFO800 at indices 1 to 6.
                    liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                    liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                    // INFO800 lands at index 6, which listView1_Click and btnDelete_Click read
                    // back to find the row, so the order of these Add calls must not change.
                    liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                    listView1.Items.Add(liHuman);
                }
            }
        }

        /// <summary>
        /// Same flow as the V handler, keeping rows whose first character gives "W" from ChineseCap
        /// or is a lowercase w.
        /// </summary>
        private void toolStripButtonW_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。

            DataRow[] MasterRows = MasterXmlDataSet.Tables["H_INFOS"].Select();
            //更新大图标模式显示
            foreach (DataRow MasterRow in MasterRows)
            {
                Classfun class0 = new Classfun();
                //如果首字母为"W",则在列表中现实。
                if (class0.ChineseCap(MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "W" || MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1) == "w")
                {

                    int imageNo;
                    if (MasterRow["INFO024"].ToString() == "男")
                        imageNo = 1;
                    else if (MasterRow["INFO024"].ToString() == "女")
                        imageNo = 2;
                    else
                        imageNo = 0;
                    ListViewItem liHuman = new ListViewItem("", imageNo);
                    liHuman.SubItems.Clear();
                    liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                    liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                    listView1.Items.Add(liHuman);
                }
            }
        }

        /// <summary>
        /// Same flow as the V handler, for X or a lowercase x.
        /// </summary>
        private void toolStripButtonX_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。

            DataRow[] MasterRows = MasterXmlDataSet.Tables["H_INFOS"].Select();
            //更新大图标模式显示
            foreach (DataRow MasterRow in MasterRows)
            {
                Classfun class0 = new Classfun();
                //如果首字母为"X",则在列表中现实。
                if (class0.ChineseCap(MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "X" || MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1) == "x")
                {

                    int imageNo;
                    if (MasterRow["INFO024"].ToString() == "男")
                        imageNo = 1;
                    else if (MasterRow["INFO024"].ToString() == "女")
                        imageNo = 2;
                    else
                        imageNo = 0;
                    ListViewItem liHuman = new ListViewItem("", imageNo);
                    liHuman.SubItems.Clear();
                    liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                    liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                    listView1.Items.Add(liHuman);
                }
            }
        }

        /// <summary>
        /// Same flow as the V handler, for Y or a lowercase y.
        /// </summary>
        private void toolStripButtonY_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。

            DataRow[] MasterRows = MasterXmlDataSet.Tables["H_INFOS"].Select();
            //更新大图标模式显示
            foreach (DataRow MasterRow in MasterRows)
            {
                Classfun class0 = new Classfun();
                //如果首字母为"Y",则在列表中现实。
                if (class0.ChineseCap(MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "Y" || MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1) == "y")
                {

                    int imageNo;
                    if (MasterRow["INFO024"].ToString() == "男")
                        imageNo = 1;
                    else if (MasterRow["INFO024"].ToString() == "女")
                        imageNo = 2;
                    else
                        imageNo = 0;

                    ListViewItem liHuman = new ListViewItem("", imageNo);
                    liHuman.SubItems.Clear();
                    liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                    liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                    listView1.Items.Add(liHuman);
                }
            }
        }

        /// <summary>
        /// Same flow as the V handler, for Z or a lowercase z.
        /// </summary>
        private void toolStripButtonZ_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。

            DataRow[] MasterRows = MasterXmlDataSet.Tables["H_INFOS"].Select();
            //更新大图标模式显示
            foreach (DataRow MasterRow in MasterRows)
            {
                Classfun class0 = new Classfun();
                //如果首字母为"Z",则在列表中现实。
                if (class0.ChineseCap(MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "Z" || MasterRow["INFO001"].ToString().PadRight(1).Substring(0, 1) == "z")
                {

                    int imageNo;
                    if (MasterRow["INFO024"].ToString() == "男")
                        imageNo = 1;
                    else if (MasterRow["INFO024"].ToString() == "女")
                        imageNo = 2;
                    else
                        imageNo = 0;
                    ListViewItem liHuman = new ListViewItem("", imageNo);
                    liHuman.SubItems.Clear();
                    liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                    liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                    listView1.Items.Add(liHuman);
                }
            }
        }

        /// <summary>
        /// Lists every row of H_INFOS with no test; unlike the search and label results, these
        /// items are added without passing through checkBackColor.
        /// </summary>
        private void toolStripBtnAll_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。

            DataRow[] MasterRows = MasterXmlDataSet.Tables["H_INFOS"].Select();
            //更新大图标模式显示
            foreach (DataRow MasterRow in MasterRows)
            {
                int imageNo;
                if (MasterRow["INFO024"].ToString() == "男")
                    imageNo = 1;
                else if (MasterRow["INFO024"].ToString() == "女")
                    imageNo = 2;
                else
                    imageNo = 0;


                ListViewItem liHuman = new ListViewItem("", imageNo);
                liHuman.SubItems.Clear();
                liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                listView1.Items.Add(liHuman);
            }

        }
        #endregion
        #region 事件
        #region 查询button事件
        /// <summary>
        /// Turns the checked radio button into one column name and lists the rows whose column
        /// contains the search text. Example: with radiobtnEmail checked and an escaped text of
        /// abc, the filter is "INFO013 like '%abc%'". When none of the listed buttons is checked,
        /// the else branch below searches a fixed set of columns instead and returns early.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。
            string SelectStr;
            //根据选择按钮的不同返回不同的值
            #region 

            if (radiobtnName.Checked)
            {
                SelectStr = "INFO001";
            }
            else if (radiobtnJob.Checked)
            {
                SelectStr = "INFO006";
            }
            else if (radiobtnInfo.Checked)
            {
                SelectStr = "INFO036";

            }
            else if (radiobtnEmail.Checked)
            {
                SelectStr = "INFO013";

            }
            else if (radiobtnTelNum.Checked)
            {
                SelectStr = "INFO009";
            }
            else if (radiobtnUnit.Checked)
            {
                SelectStr = "INFO003";

            }
            else if (radiobutLocation.Checked)
            {
                SelectStr = "INFO019";
            }
            else if (radioButton1.Checked)
            {
                // With radioButton1 checked, the combo text picks the column; any other text,
                // including an empty one, falls back to INFO001, the same column as the name
                // button.
                switch (comboxSelect.Text)
                {
                    case "昵称":
                        SelectStr = "INFO023";
                        break;
                    case "属相":
                        SelectStr = "INFO028";
                        break;
                    case "血型":
                        SelectStr = "INFO030";
                        break;
                    case "专业":
                        SelectStr = "INFO032";
                        break;
                    default:
                        SelectStr = "INFO001";
                        break;
                }

            }
            else
            {
             
                // Every {0} in this expression is filled with the same escaped text, so a row
                // matches when any one of the listed columns contains it.
                string wherstr = "INFO001 like '%{0}%' or INFO032 like '%{0}%' or INFO003 like '%{0}%'";
               
                wherstr += "or INFO005 like '%{0}%' or INFO006 like '%{0}%' or INFO008 like '%{0}%'";

                wherstr += "or INFO009 like '%{0}%' or INFO010 like '%{0}%' or INFO011 like '%{0}%'";

                wherstr += "or INFO012 like '%{0}%' or INFO013 like '%{0}%' or INFO014 like '%{0}%'";

                wherstr += "or INFO015 like '%{0}%' or INFO017 like '%{0}%' or INFO018 like '%{0}%'";

                wherstr += "or INFO019 like '%{0}%' or INFO020 like '%{0}%' or INFO021 like '%{0}%'";

                wherstr += "or INFO022 like '%{0}%' or INFO023 like '%{0}%' or INFO027 like '%{0}%'";

                wherstr += "or INFO028 like '%{0}%' or INFO029 like '%{0}%' or INFO030 like '%{0}%'";


                wherstr += "or INFO031 like '%{0}%' or INFO032 like '%{0}%' or INFO033 like '%{0}%'";


                wherstr += "or INFO034 like '%{0}%' or INFO035 like '%{0}%' or INFO036 like '%{0}%'";

                // The escaped text is passed as a Format argument, not as part of the format
                // string, so braces typed into txtSelect cannot break the Format call.
                DataRow[] selectRows = MasterXmlDataSet.Tables["H_INFOS"].Select(string.Format(wherstr, EscapeLikeValue(txtSelect.Text)));

                foreach (DataRow MasterRow in selectRows)
                {
                    int imageNo;
                    if (MasterRow["INFO024"].ToString() == "男")
                        imageNo = 1;
                    else if (MasterRow["INFO024"].ToString() == "女")
                        imageNo = 2;
                    else
                        imageNo = 0;

                    ListViewItem liHuman = new ListViewItem("", imageNo);
                    liHuman.SubItems.Clear();
                    liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                    liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                    liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                    // The item goes through checkBackColor and its return value is what gets added
                    // to the list.
                    listView1.Items.Add(checkBackColor(liHuman));
                }
                // The return keeps the single-column query below from running, since SelectStr has
                // no value on this path.
                return;
            }
            

            #endregion
            // In this format string {1} is the column name and {0} the escaped text, so the
            // argument order is the reverse of where they appear in the expression.
            DataRow[] selectRows1= MasterXmlDataSet.Tables["H_INFOS"].Select(string.Format("{1} like '%{0}%'",EscapeLikeValue(txtSelect.Text), SelectStr));

            foreach (DataRow MasterRow in selectRows1)
            {
                int imageNo;
                if (MasterRow["INFO024"].ToString() == "男")
                    imageNo = 1;
                else if (MasterRow["INFO024"].ToString() == "女")
                    imageNo = 2;
                else
                    imageNo = 0;

                ListViewItem liHuman = new ListViewItem("", imageNo);
                liHuman.SubItems.Clear();
                liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                listView1.Items.Add(checkBackColor(liHuman));
            }

        }
        #endregion
        #region delete事件
        /// <summary>
        /// Asks for confirmation, may first remove an empty leaf group from the tree data, then
        /// picks one contact by INFO800 and deletes its row and its dependent rows table by table.
        /// Only DialogResult.Cancel stops here; any other answer goes on.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult res = ShowMsg(MsgType.MsgQuestion, "确定要删除么？");
            if (res == DialogResult.Cancel) { return; }

            string mastervalue;
            bool isgroupdelete = false;
            //如果旁边是删除组，则先把原来的组以及子组删除掉。
            if (tvGroup.SelectedNode.Name == "" && tvGroup.SelectedNode.Text != "分组" && tvGroup.SelectedNode.Nodes.Count == 0)
            {
             // This branch runs only for a selected leaf node with an empty Name whose Text is not
             // "分组"; every tree row whose TREE001 equals the node's Tag is marked deleted.
             DataRow[] selectRows = Treeds.Tables[0].Select(string.Format("TREE001='{0}'", tvGroup.SelectedNode.Tag));

                foreach (DataRow selectrow in selectRows)
                {
                    selectrow.Delete();
                }
                tvGroup.SelectedNode.Remove();
                // The tree is saved and accepted before RushForm runs, because RushForm calls
                // RejectChanges on this table.
                SaveDataToXml(Treeds.Tables[0]);
                Treeds.Tables[0].AcceptChanges();

                // 刷新窗体
                RushForm();
                isgroupdelete = true;

            }
            //判断加载具体的人脉列表
            if (listView1.SelectedItems.Count != 0)
            {
                // A selected list item takes priority: its subitem 6 holds the contact's INFO800.
                mastervalue = listView1.SelectedItems[0].SubItems[6].Text;
            }
            else
            {
                // With no list selection, the contact is looked up through the node's Tag in
                // CRMS021; DataTable.Select works on the whole table, so bdsMaster's current
                // Filter does not limit this lookup.
                DataRow[] selectgrouprows = ((DataSet)bdsMaster.DataSource).Tables["H_INFOS"].Select(string.Format(" CRMS021 = '{0}'", tvGroup.SelectedNode.Tag));
                if (selectgrouprows.Length > 0)
                {
                    // Only a node named Detail lets the first matching row become the contact to
                    // delete; any other node with matching rows gets the message and nothing is
                    // deleted.
                    if (tvGroup.SelectedNode.Name == "Detail")
                    {
                        mastervalue = selectgrouprows[0]["INFO800"].ToString();
                    }
                    else
                    {
                        ShowMsg("该组内还有人脉，不能被删除");
                        return;
                    }
                }
                else 
                {
                    // With no matching rows, the message is shown unless the node text is "分组"; in
                    // both cases the method returns without deleting a contact.
                    if (tvGroup.SelectedNode.Text != "分组")
                    {
                        ShowMsg("该组内还有人脉，不能被删除");
                    }
                    return;
                }
            }         
            
            //先删除该人脉记录
            DataRow[] MasterRows = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Select(string.Format("INFO800='{0}'", mastervalue));
            // Only the first row with this INFO800 is marked deleted.
            MasterRows[0].Delete();
            // EndEdit commits any pending edit in the binding source before the data set is
            // written out.
            _bdsMaster.EndEdit();
            // The master data set is written to XmlUserDataPath plus _ServiceType and ".XML", and
            // AcceptChanges runs only after the save, which also removes the deleted row from
            // memory; the same save-then-accept order repeats for every table below.
            ServiceProvider.GetSysDataService().SaveXmlData
                (_bdsMaster.DataSource as DataSet,
                 SystemLib.GlobalVar.AppInfo.XmlUserDataPath +
                 string.Format("{0}.XML", _ServiceType));

            ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].AcceptChanges();

            //删除H_HUMAS人脉圈人员中的数据: his circle, and his place in other contacts' circles and in appointments
             DataRow[] humsRows = ((DataSet)bdsHumas.DataSource).Tables[bdsHumas.DataMember].Select(string.Format("(HUMS700='{0}' and HUMS002=0) or HUMS001='{0}'", mastervalue));
             // HUMS002=0 limits only the HUMS700 half of the filter; rows where this contact is
             // HUMS001 are deleted whatever their HUMS002 holds.
             foreach (DataRow humarow in humsRows)
             {
                 humarow.Delete();
             }
            ServiceProvider.GetSysDataService().SaveXmlData
                            (bdsHumas.DataSource as DataSet,
                             SystemLib.GlobalVar.AppInfo.XmlUserDataPath +
                             string.Format("{0}.XML", "H_HUMAS"));

            ((DataSet)bdsHumas.DataSource).Tables[bdsHumas.DataMember].AcceptChanges();
            //删除H_PICTS中图片的数据

            DataRow[] pictsRows = ((DataSet)bdsPicts.DataSource).Tables[bdsPicts.DataMember].Select(string.Format("PICT700='{0}'", mastervalue));
            // Picture rows are matched on PICT700 and saved to H_PICTS.XML; this code deletes only
            // the data rows.
            foreach (DataRow picsrow in pictsRows)
            {
                picsrow.Delete();
            }
            ServiceProvider.GetSysDataService().SaveXmlData
                            (bdsPicts.DataSource as DataSet,
                             SystemLib.GlobalVar.AppInfo.XmlUserDataPath +
                             string.Format("{0}.XML", "H_PICTS"));

            ((DataSet)bdsPicts.DataSource).Tables[bdsPicts.DataMember].AcceptChanges();
            //删除H_LINKS中联系人的记录
            DataRow[] linksRows = ((DataSet)bdsLinks.DataSource).Tables[bdsLinks.DataMember].Select(string.Format("LINK700='{0}'", mastervalue));
            foreach (DataRow linkrow in linksRows)
            {
                linkrow.Delete();
            }
            ServiceProvider.GetSysDataService().SaveXmlData
                            (bdsLinks.DataSource as DataSet,
                             SystemLib.GlobalVar.AppInfo.XmlUserDataPath +
                             string.Format("{0}.XML", "H_LINKS"));

            ((DataSet)bdsLinks.DataSource).Tables[bdsLinks.DataMember].AcceptChanges();
            //删除C_FILES中的附件记录
            DataRow[] fileRows = ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].Select(string.Format("FILE700='{0}'and FILE001=0", mastervalue));
            // Only attachment rows with FILE001 equal to 0 are removed for this contact.
            foreach (DataRow filerow in fileRows)
            {
                filerow.Delete();
            }
            ServiceProvider.GetSysDataService().SaveXmlData
                            (bdsFiles.DataSource as DataSet,
                             SystemLib.GlobalVar.AppInfo.XmlUserDataPath +
                             string.Format("{0}.XML", "C_FILES"));

            ((DataSet)bdsFiles.DataSource).Tables[bdsFiles.DataMember].AcceptChanges();

            //取出该人脉的所有约会，
            DataRow[] scherRows = ((DataSet)bdsScher.DataSource).Tables[bdsScher.DataMember].Select(string.Format("SCHE020='{0}'and SCHE018=2", mastervalue));
            // For each schedule row of this contact with SCHE018 equal to 2, its reminders
            // (AWOE700 equal to the schedule's SCHE800 and AWOE001 equal to 2) are deleted and
            // C_AWOKE.XML is saved once per schedule. SCHE800 is read before the schedule row is
            // deleted, because a deleted row's current values can no longer be read.
            for( int t=0;t<scherRows.Length;t++)
            {
                //有约会在取出该约会的提醒
                DataRow[] awokeRows = ((DataSet)bdsAwoke.DataSource).Tables[bdsAwoke.DataMember].Select(string.Format("AWOE700='{0}'and AWOE001=2",scherRows[t]["SCHE800"].ToString()));
                foreach (DataRow awokerow in awokeRows)
                {
                    awokerow.Delete();
                }
                ServiceProvider.GetSysDataService().SaveXmlData
                                (bdsAwoke.DataSource as DataSet,
                                 SystemLib.GlobalVar.AppInfo.XmlUserDataPath +
                                 string.Format("{0}.XML", "C_AWOKE"));
                ((DataSet)bdsAwoke.DataSource).Tables[bdsAwoke.DataMember].AcceptChanges();
                //最后删除该人脉的约会
                scherRows[t].Delete();
            }
            // S_SCHER.XML is saved once after the loop, even when the contact has no schedules.
            ServiceProvider.GetSysDataService().SaveXmlData
                           (bdsScher.DataSource as DataSet,
                            SystemLib.GlobalVar.AppInfo.XmlUserDataPath +
                            string.Format("{0}.XML", "S_SCHER"));

            ((DataSet)bdsScher.DataSource).Tables[bdsScher.DataMember].AcceptChanges();

            // 刷新窗体
            RushForm();
        }
        #endregion
        #region listview点击事件
        /// <summary>
        /// listview点击事件，点击人脉列表，右面对应列表信息
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            // The clicked item's subitem 6 becomes mastguid and bdsMaster is filtered to that one
            // row; SetDataBinding and fillDataSet then read this state, so the filter and mastguid
            // must be set first.
            _bdsMaster = bdsMaster;
            mastguid = listView1.SelectedItems[0].SubItems[6].Text;
            _bdsMaster.Filter = string.Format("INFO800 = '{0}'", mastguid);
            SetDataBinding(tabControl2);
            fillDataSet();

        }
        #endregion
        #region tree选择
        /// <summary>
        /// 选择树节点时，加载树节点对应的人脉数据
        /// </summary>
        private void tvGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            _bdsMaster = bdsMaster;
            // The node's Tag is matched against CRMS021; when the filter leaves no current row,
            // the bindings are removed before SetDataBinding is called again.
            _bdsMaster.Filter = string.Format("CRMS021 = '{0}'", e.Node.Tag);
            //根据节点对应的标志选择不同人脉列表
            if (((DataRowView)_bdsMaster.Current) == null)
            {
                removeDataBinding(tabControl2);
            }
            SetDataBinding(tabControl2);
            fillDataSet();
            // For a Detail node, mastguid is taken from the first filtered row and fillDataSet
            // runs a second time so the detail tabs follow that contact.
            if (e.Node.Name == "Detail")
            {
                if (((DataRowView)_bdsMaster.Current) != null)
                {
                    mastguid = ((DataRowView)_bdsMaster.Current).Row["INFO800"].ToString();
                    fillDataSet();
                }
            }
          

            // The root node's text picks the CycAddListview mode; the group tree passes the node's
            // Tag, the others its Text, and a root text matching none of these leaves listView1 as
            // it was.
            if (tvGroup.Nodes[0].Text == "单位")
            {
                CycAddListview(e.Node.Text, "Unit");
            }       //  工作
            else if (tvGroup.Nodes[0].Text == "分组")  //  分组
            {
                CycAddListview(e.Node.Tag, "Group");
            }
            else if (tvGroup.Nodes[0].Text == "职务")
            {
                CycAddListview(e.Node.Text, "Job");
            }
            else if (tvGroup.Nodes[0].Text == "星级")
            {
                CycAddListview(e.Node.Text, "Glass");
            }
            else if (tvGroup.Nodes[0].Text == "联系记录")
            {
                CycAddListview(e.Node.Text, "Link");
            }
            else if (tvGroup.Nodes[0].Text == "地理位置")
            {
                CycAddListview(e.Node.Text, "Location");
            }

        }
        #endregion
        #region 绑定listview 图片，人脉圈，
        /// <summary>
        /// 绑定listview 图片
        /// </summary>
        private void picListviewBinding()
        {
          
            // A missing or unreadable picture file is skipped, and the rest are still listed. Any
            // other exception ends the loop silently; pictures added before it stay listed.
            try
            {
                // Only the list items are cleared; imageList1 keeps the images added by earlier
                // calls, and each new item finds its image through the PICT002 key.
                lvPictrues.Items.Clear();

                DataRow[] selectRows = dsPic.Tables[0].Select(string.Format("PICT700='{0}'", mastguid));

                // The tab counts all matching rows, including those whose file is missing and are
                // skipped below, so it can show more than the list holds.
                tabPage5.Text = "图片(" + selectRows.Length.ToString() + ")";
                foreach (DataRow row in selectRows)
                {
                    if (!File.Exists(row["PICT001"].ToString())) continue;
                    // The whole file is read into a byte array, and the image is built from a
                    // MemoryStream over that copy, so the file stream can be closed in finally
                    // while the image keeps its data.
                    FileStream fs = new FileStream(row["PICT001"].ToString(), FileMode.Open, FileAccess.Read);
                    try
                    {

                        #region
                        byte[] byData = new byte[fs.Length];
                        fs.Read(byData, 0, byData.Length);

                        MemoryStream mStream = new MemoryStream(byData);
                        Image img = Image.FromStream(mStream, false, false);
                        #endregion

                        // Every image in the list is held at 100 by 100 pixels.
                        imageList1.ImageSize = new Size(100, 100);

                        imageList1.Images.Add(row["PICT002"].ToString(), img);
                    }
                    catch (ArgumentException) { continue; }
                    finally
                    {
                        // The finally block runs before the catch's continue takes effect, so the
                        // file stream is closed for files that are not valid images too.
                        if (fs != null) fs.Dispose();

                    }
                    // The PICT002 value is both the item text and the image key; the Tag keeps
                    // PICT001, the path that lvPictrues_DoubleClick opens.
                    ListViewItem item = new ListViewItem(row["PICT002"].ToString(), row["PICT002"].ToString());
                    item.Tag = row["PICT001"];
                    lvPictrues.Items.Add(item);
                }
            }
    
            catch
            {
            }

        }
        /// <summary>
        /// 初始化，用于链接对应的xml
        /// </summary>
        private void fillDataSet()
        {
            //链接联系记录xml文件
            bdsLinks = new BindingSource();
            // Each call makes new binding sources and data sets, replacing the ones
            // btnDelete_Click and lvHumas_DoubleClick pass on or change.
            bdsFiles = new BindingSource();
            bdsPicts = new BindingSource();
            bdsHumas = new BindingSource();
            bdsAwoke = new BindingSource();
            bdsScher = new BindingSource();


            dsLinks = new DataSet();
            dsFiles = new DataSet();
            dsPic = new DataSet();
            dsHumas = new DataSet();
            dsAwoke = new DataSet();
            dsScher = new DataSet();

            int displayLinkNum;
            #region
            string linksStr = SystemLib.GlobalVar.AppInfo.XmlSchemaPath + "h_links.xml";
            string linksStrUser = SystemLib.GlobalVar.AppInfo.XmlUserDataPath + "h_links.xml";
            // Each data set is loaded from a file name under XmlSchemaPath and the same name under
            // XmlUserDataPath; AcceptChanges then marks the loaded rows as unchanged.
            dsLinks = ServiceProvider.GetSysDataService().GetXmlEncryptData(linksStr, linksStrUser);
            dsLinks.AcceptChanges();
            bdsLinks.Add(dsLinks);

            bdsLinks.DataSource = dsLinks;
            bdsLinks.DataMember = dsLinks.Tables["h_links"].TableName;
            // The grid shows only the links of the current mastguid, and the tab title shows the
            // grid's row count.
            bdsLinks.Filter = string.Format("LINK700='{0}'", mastguid);
            dgvLink.DataSource = bdsLinks;
            displayLinkNum = dgvLink.Rows.Count;
            tabPage2.Text = "联系记录(" + displayLinkNum.ToString() + ")";
            #endregion
            //链接附件xml文件
            #region
            linksStr = SystemLib.GlobalVar.AppInfo.XmlSchemaPath + "c_files.xml";
            linksStrUser = SystemLib.GlobalVar.AppInfo.XmlUserDataPath + "c_files.xml";
            dsFiles = ServiceProvider.GetSysDataService().GetXmlEncryptData(linksStr, linksStrUser);
            dsFiles.AcceptChanges();
            bdsFiles.Add(dsFiles);
            bdsFiles.DataSource = dsFiles;
            bdsFiles.DataMember = dsFiles.Tables["c_files"].TableName;
            // Attachments are filtered by FILE700 for the current mastguid, like the links above.
            bdsFiles.Filter = string.Format("FILE700='{0}'", mastguid);
            dgvFiles.DataSource = bdsFiles;
            displayLinkNum = dgvFiles.Rows.Count;
            tabPage6.Text = "附件(" + displayLinkNum.ToString() + ")";
            #endregion
            #region
            linksStr = SystemLib.GlobalVar.AppInfo.XmlSchemaPath + "h_picts.xml";
            linksStrUser = SystemLib.GlobalVar.AppInfo.XmlUserDataPath + "h_picts.xml";
            dsPic = ServiceProvider.GetSysDataService().GetXmlEncryptData(linksStr, linksStrUser);
            bdsPicts.Add(dsPic);
            bdsPicts.DataSource = dsPic;
            bdsPicts.DataMember = dsPic.Tables["h_picts"].TableName;
            // picListviewBinding reads dsPic and mastguid directly, so it must come after dsPic is
            // loaded; bdsPicts itself is filtered later, in tabControl2_SelectedIndexChanged.
            picListviewBinding();
            #endregion
            #region
            linksStr = SystemLib.GlobalVar.AppInfo.XmlSchemaPath + "h_humas.xml";
            linksStrUser = SystemLib.GlobalVar.AppInfo.XmlUserDataPath + "h_humas.xml";
            dsHumas = ServiceProvider.GetSysDataService().GetXmlEncryptData(linksStr, linksStrUser);
            bdsHumas.Add(dsHumas);
            bdsHumas.DataSource = dsHumas;
            bdsHumas.DataMember = dsHumas.Tables["h_humas"].TableName;
            // humaListviewBinding reads through bdsHumas, so DataSource and DataMember must be set
            // before this call.
            humaListviewBinding();
            #endregion
            #region
            linksStr = SystemLib.GlobalVar.AppInfo.XmlSchemaPath + "c_awoke.xml";
            linksStrUser = SystemLib.GlobalVar.AppInfo.XmlUserDataPath + "c_awoke.xml";
            dsAwoke = ServiceProvider.GetSysDataService().GetXmlEncryptData(linksStr, linksStrUser);
            dsAwoke.AcceptChanges();
            bdsAwoke.Add(dsAwoke);
            bdsAwoke.DataSource = dsAwoke;
            bdsAwoke.DataMember = dsAwoke.Tables["c_awoke"].TableName;
            #endregion
            #region
            linksStr = SystemLib.GlobalVar.AppInfo.XmlSchemaPath + "s_scher.xml";
            linksStrUser = SystemLib.GlobalVar.AppInfo.XmlUserDataPath + "s_scher.xml";
            dsScher = ServiceProvider.GetSysDataService().GetXmlEncryptData(linksStr, linksStrUser);
            dsScher.AcceptChanges();
            bdsScher.Add(dsScher);
            bdsScher.DataSource = dsScher;
            bdsScher.DataMember = dsScher.Tables["s_scher"].TableName;
            #endregion
        }



        /// <summary>
        /// 绑定listview 人脉圈
        /// </summary>
        private void humaListviewBinding()
        {
            lvHumas.Items.Clear();

            // Circle rows belong to the current contact through HUMS700; each row's HUMS001 is an
            // INFO800 looked up in bdsMaster's full table, so contacts outside the current filter
            // are still found.
            DataRow[] selectRows = ((DataSet)bdsHumas.DataSource).Tables[bdsHumas.DataMember].Select(string.Format("HUMS700='{0}'", mastguid));
            tabPage4.Text = "人脉圈(" + selectRows.Length.ToString() + ")";

            for (int i = 0; i < selectRows.Length; i++)
            {
                //检索该人脉圈对应人脉的INFO801
                string Huma700 = selectRows[i]["HUMS001"].ToString();
                DataRow[] dataRows = ((DataSet)bdsMaster.DataSource).Tables[bdsMaster.DataMember].Select(string.Format("INFO800='{0}'", Huma700));
                int imageNo;
                if (dataRows[0]["INFO024"].ToString() == "男")
                    imageNo = 1;
                else if (dataRows[0]["INFO024"].ToString() == "女")
                    imageNo = 2;
                else
                    imageNo = 0;
                // The item text is the linked contact's INFO001 and subitem 1 its INFO800, which
                // lvHumas_DoubleClick turns into a Guid.
                ListViewItem liPort = new ListViewItem("", imageNo);
                liPort.SubItems.Clear();
                liPort.SubItems[0].Text = dataRows[0]["INFO001"].ToString();
                liPort.SubItems.Add(dataRows[0]["INFO800"].ToString());

                lvHumas.Items.Add(liPort);
            }
        }
        #endregion
        #region 绑定图片更换对应人脉

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a selected list item the picture filter is left as it was, even on the
            // picture tab.
            if (listView1.SelectedItems.Count == 0)
                return;
            if (tabControl2.SelectedTab == tabPage5)
            {
                bdsPicts.Filter = string.Format("PICT700='{0}'", mastguid);
            }

        } 
        #endregion     
        #region
        private void lvLabel_Click(object sender, EventArgs e)
        {
            //将listview标签值保存起来去作为查找标准
            string tageStr = lvLabel.SelectedItems[0].SubItems[0].Text;
            if (listView1.Items.Count > 0)
                listView1.Items.Clear();  //清除所有项。
            // INFO008 must equal the label text exactly, not contain it; single quotes are doubled
            // first, so a label a'b becomes 'a''b' in the filter.
            DataRow[] MasterRows = MasterXmlDataSet.Tables["H_INFOS"].Select(string.Format(" INFO008 = '{0}'", tageStr.Replace("'", "''")));

            foreach (DataRow MasterRow in MasterRows)
            {
                int imageNo;
                if (MasterRow["INFO024"].ToString() == "男")
                    imageNo = 1;
                else if (MasterRow["INFO024"].ToString() == "女")
                    imageNo = 2;
                else
                    imageNo = 0;
                ListViewItem liHuman = new ListViewItem("", imageNo);
                liHuman.SubItems.Clear();
                liHuman.SubItems[0].Text = MasterRow["INFO001"].ToString();
                liHuman.SubItems.Add(MasterRow["INFO001"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO009"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO010"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO004"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO013"].ToString());
                liHuman.SubItems.Add(MasterRow["INFO800"].ToString());
                listView1.Items.Add(checkBackColor(liHuman));
            }
        } 
        #endregion
        #endregion
        #region
        /// <summary>
        /// The four menu handlers only switch listView1's View; the subitem columns are shown only
        /// in Details view.
        /// </summary>
        private void menuBigIcon_Click(object sender, EventArgs e)
        {
            listView1.View = View.LargeIcon;
        }

        private void menuSmallIcon_Click(object sender, EventArgs e)
        {
            listView1.View = View.SmallIcon;
        }

        private void menuTable_Click(object sender, EventArgs e)
        {
            listView1.View = View.List;
        }

        private void menuDetail_Click(object sender, EventArgs e)
        {
            listView1.View = View.Details;
        }
        #endregion

        #region
        // 刷新窗体
        protected void RushForm()
        {
            // 进行刷新
            Treeds.Tables[0].RejectChanges();
            // RejectChanges drops any unsaved tree edits before btnGroup_Click is called directly
            // with null sender and arguments.
            btnGroup_Click(null, null);
        }
        #endregion

        private void toolSelectTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives in KeyPress as a carriage return, so this runs selectHumantool on
            // Enter only.
            if (e.KeyChar.ToString() == "\r")
            {
                selectHumantool(null,null);
            }
        }

        private void txtSelect_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key runs the search tab's search.
            if (e.KeyChar.ToString() == "\r")
            {
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// 编辑人脉圈中的人脉: subitem 1 of a circle item is that contact's INFO800.
        /// </summary>
        private void lvHumas_DoubleClick(object sender, EventArgs e)
        {
            if (lvHumas.SelectedItems.Count == 0) return;
            // The dialog gets the binding sources that fillDataSet last created and Treeds, so its
            // changes go into the same data sets this form uses.
            FAddHuman faN = new FAddHuman(this.bdsMaster, this.bdsHumas, this.bdsFiles, this.bdsPicts, this.bdsLinks, this.bdsScher, this.bdsAwoke, Treeds);
            faN.MyMasterState = SysLib.MasterState.Edit;//编辑模式
            // new Guid throws a FormatException if subitem 1 does not hold a valid Guid string.
            faN.masterGuid = new Guid(lvHumas.SelectedItems[0].SubItems[1].Text);
            faN.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // before RushForm rebuilds the form.
            faN.Dispose();
            RushForm();
        }

        /// <summary>
        /// 打开图片: the item's Tag is the picture's path.
        /// </summary>
        private void lvPictrues_DoubleClick(object sender, EventArgs e)
        {
            if (lvPictrues.SelectedItems.Count == 0) return;
            OpenFile(lvPictrues.SelectedItems[0].Tag.ToString());
        }

        /// <summary>
        /// 打开附件: FILE005 is the attachment's path.
        /// </summary>
        private void dgvFiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which has no file path.
            if (e.RowIndex < 0) return;
            OpenFile(dgvFiles.Rows[e.RowIndex].Cells["FILE005"].Value.ToString());
        }

        private void OpenFile(string path)
        {
            try
            {
                // Process.Start opens the path with whatever program is associated with it.
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception ex)
            {
                // Only this exact exception message leads to a prompt; any other failure to open
                // the file is swallowed without a message.
                if (ex.Message == "没有应用程序与此操作的指定文件有关联。")
                {
                    ShowMsg("该文件没有所对应的应用程序打开，请手动操作");
                }
            }
        }
    }
}
