/*
 * Fills a contact ListView and handles the record-editing actions of the partial frmHuman form.
 * CycAddListview takes a group tag and a sort-mode string, clears listView1, picks H_INFOS rows by
 * unit, job, star level, age of the last contact, location or a CRMS022 prefix, and adds one item
 * per chosen row through checkBackColor. Each item keeps the person's INFO800 value in sub-item 6,
 * which listView1_DoubleClick parses as the Guid of the record to open in FAddHuman.
 * tvGroup_DoubleClick reaches the same dialog from a person node by name, btnNewHuman_Click opens
 * it in append mode under the selected group, and every handler calls RushForm once the dialog
 * closes. SetDataBinding and removeDataBinding walk the control tree to attach or drop Text
 * bindings on controls whose names start with edt.
 */
using System;
using WelreLix.BaseForm;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using WelreLix.Lib;
using WelreLix.Lib.CommonLib;
using WelreLix.Lib.SystemLib;
using DevExpress.XtraScheduler.Drawing;

namespace WelreLix.ZalveVoApp
{
    public partial class frmHuman : frmBaseM
    {
        /// <summary>
        /// 按分组条件填充ListView
        /// </summary>
        private void CycAddListview(object ob, string strSort)
        {
            // Clearing first makes every call replace the list rather than append to it; the Count
            // test only skips Clear when the list is already empty.
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            // Prefix match on CRMS022: a tag of "01" selects "01", "0102", "010203" and any other
            // value starting with those characters. Single quotes in the tag are doubled so it
            // stays one string literal in the filter. Only the final else reads this result,
            // because each named sort mode below reassigns drs from MasterXmlDataSet.
            DataRow[] drs = ((DataSet)this.bdsMaster.DataSource).Tables["H_INFOS"].Select(String.Format(" CRMS022 like '{0}%'", Convert.ToString(ob).Replace("'", "''")));

            // strSort chooses the grouping. Any value other than Unit, Job, Glass, Link or
            // Location falls through to the CRMS022 prefix list at the end.
            if (strSort == "Unit")
            {
                // A tag beginning with 未填写 ("not filled in") lists people whose unit field INFO003
                // is empty. The length test stops Substring from throwing on tags shorter than
                // three characters.
                if (ob.ToString().Length >= 3 && ob.ToString().Substring(0, 3) == "未填写")
                {
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                    foreach (DataRow temp in drs)
                    {
                        // DBNull.ToString() returns an empty string, so a null INFO003 counts as
                        // unfilled as well as an empty one.
                        if (temp["INFO003"].ToString() == "")
                        {
                            // The icon comes from INFO024: 男 gives image 1, 女 gives image 2, and
                            // anything else, including an empty value, gives image 0.
                            int imageIndex;
                            if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            // After the clear, sub-item 0 holds INFO001 as the item text. The six
                            // adds then fill indices 1 to 6 with INFO001, INFO009, INFO010,
                            // INFO004, INFO013 and INFO800. listView1_DoubleClick reads index 6 as
                            // a Guid, so INFO800 has to stay the last add in every branch.
                            li.SubItems.Clear();
                            li.SubItems[0].Text = temp["INFO001"].ToString();
                            li.SubItems.Add(temp["INFO001"].ToString());
                            li.SubItems.Add(temp["INFO009"].ToString());
                            li.SubItems.Add(temp["INFO010"].ToString());
                            li.SubItems.Add(temp["INFO004"].ToString());
                            li.SubItems.Add(temp["INFO013"].ToString());
                            li.SubItems.Add(temp["INFO800"].ToString());
                            // Every branch sends its item through checkBackColor before adding it
                            // to the list.
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (ob.ToString() == "单位")
                {
                    // The root tag 单位 lists every person, whatever their unit.
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                    foreach (DataRow temp in drs)
                    {
                        int imageIndex;
                        if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                        else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                        else imageIndex = 0;
                        ListViewItem li = new ListViewItem("",imageIndex);
                        li.SubItems.Clear();
                        li.SubItems[0].Text = temp["INFO001"].ToString();
                        li.SubItems.Add(temp["INFO001"].ToString());
                        li.SubItems.Add(temp["INFO009"].ToString());
                        li.SubItems.Add(temp["INFO010"].ToString());
                        li.SubItems.Add(temp["INFO004"].ToString());
                        li.SubItems.Add(temp["INFO013"].ToString());
                        li.SubItems.Add(temp["INFO800"].ToString());                         
                        listView1.Items.Add(checkBackColor(li));
                    }
                }
                else
                {
                    // Any other tag is taken as a unit name and matched exactly against INFO003,
                    // with its quotes doubled.
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format(" INFO003 = '{0}'", ob.ToString().Replace("'", "''")));
                    foreach (DataRow temp in drs)
                    {
                        int imageIndex;
                        if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                        else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                        else imageIndex = 0;
                        ListViewItem li = new ListViewItem("",imageIndex);
                        li.SubItems.Clear();
                        li.SubItems[0].Text = temp["INFO001"].ToString();
                        li.SubItems.Add(temp["INFO001"].ToString());
                        li.SubItems.Add(temp["INFO009"].ToString());
                        li.SubItems.Add(temp["INFO010"].ToString());
                        li.SubItems.Add(temp["INFO004"].ToString());
                        li.SubItems.Add(temp["INFO013"].ToString());
                        li.SubItems.Add(temp["INFO800"].ToString());
                        listView1.Items.Add(checkBackColor(li));
                    }
                }

            }
            else if (strSort == "Job")
            {
                // Job uses the same three-way split as Unit, but on INFO006. An empty field, the
                // root tag 职务 for everyone, or an exact job name decides which rows are listed.
                if (ob.ToString().Length >= 3 && ob.ToString().Substring(0, 3) == "未填写")
                {
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                    foreach (DataRow temp in drs)
                    {
                        if (temp["INFO006"].ToString() == "")
                        {
                            int imageIndex;
                            if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = temp["INFO001"].ToString();
                            li.SubItems.Add(temp["INFO001"].ToString());
                            li.SubItems.Add(temp["INFO009"].ToString());
                            li.SubItems.Add(temp["INFO010"].ToString());
                            li.SubItems.Add(temp["INFO004"].ToString());
                            li.SubItems.Add(temp["INFO013"].ToString());
                            li.SubItems.Add(temp["INFO800"].ToString());                            
                            listView1.Items.Add(checkBackColor(li));
                        }

                    }
                }
                else if (ob.ToString() == "职务")
                {
                    // The root tag 职务 lists every person.
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                    foreach (DataRow temp in drs)
                    {
                        int imageIndex;
                        if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                        else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                        else imageIndex = 0;
                        ListViewItem li = new ListViewItem("",imageIndex);
                        li.SubItems.Clear();
                        li.SubItems[0].Text = temp["INFO001"].ToString();
                        li.SubItems.Add(temp["INFO001"].ToString());
                        li.SubItems.Add(temp["INFO009"].ToString());
                        li.SubItems.Add(temp["INFO010"].ToString());
                        li.SubItems.Add(temp["INFO004"].ToString());
                        li.SubItems.Add(temp["INFO013"].ToString());
                        li.SubItems.Add(temp["INFO800"].ToString());
                        listView1.Items.Add(checkBackColor(li));
                    }
                }
                else
                {
                    // An exact job name selects the rows whose INFO006 equals it.
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format(" INFO006 = '{0}'", ob.ToString().Replace("'", "''")));
                    foreach (DataRow temp in drs)
                    {
                        int imageIndex;
                        if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                        else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                        else imageIndex = 0;
                        ListViewItem li = new ListViewItem("",imageIndex);
                        li.SubItems.Clear();
                        li.SubItems[0].Text = temp["INFO001"].ToString();
                        li.SubItems.Add(temp["INFO001"].ToString());
                        li.SubItems.Add(temp["INFO009"].ToString());
                        li.SubItems.Add(temp["INFO010"].ToString());
                        li.SubItems.Add(temp["INFO004"].ToString());
                        li.SubItems.Add(temp["INFO013"].ToString());
                        li.SubItems.Add(temp["INFO800"].ToString());
                        listView1.Items.Add(checkBackColor(li));
                    }
                }
            }
            else if (strSort == "Glass")
            {
                 // The star level is the count of ★ characters anywhere in the tag. A tag holding
                 // "★★★" gives 3 and lists rows whose INFO004 is exactly "★★★". A tag with no
                 // stars lists everyone. A count above 5 matches no branch and leaves the list
                 // empty.
                 int starCount = 0;//计数器
                    string tag = ob.ToString();
                    foreach (char temp in tag)
                    {
                        if (temp.ToString() == "★")
                            starCount++;
                    }
                    if (starCount == 0)
                    {
                        drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                        foreach (DataRow temp in drs)
                        {
                            int imageIndex;
                            if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = temp["INFO001"].ToString();
                            li.SubItems.Add(temp["INFO001"].ToString());
                            li.SubItems.Add(temp["INFO009"].ToString());
                            li.SubItems.Add(temp["INFO010"].ToString());
                            li.SubItems.Add(temp["INFO004"].ToString());
                            li.SubItems.Add(temp["INFO013"].ToString());
                            li.SubItems.Add(temp["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }

                    }
                    else if (starCount == 1)
                    {
                        drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                        foreach (DataRow temp in drs)
                        {
                            // The comparison is exact, so a row whose INFO004 is "★★" is not
                            // listed under one star.
                            if (temp["INFO004"].ToString() == "★")
                            {
                                int imageIndex;
                                if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                                else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                                else imageIndex = 0;
                                ListViewItem li = new ListViewItem("",imageIndex);
                                li.SubItems.Clear();
                                li.SubItems[0].Text = temp["INFO001"].ToString();
                                li.SubItems.Add(temp["INFO001"].ToString());
                                li.SubItems.Add(temp["INFO009"].ToString());
                                li.SubItems.Add(temp["INFO010"].ToString());
                                li.SubItems.Add(temp["INFO004"].ToString());
                                li.SubItems.Add(temp["INFO013"].ToString());
                                li.SubItems.Add(temp["INFO800"].ToString());
                                listView1.Items.Add(checkBackColor(li));
                            }
                        }
                    }
                    else if (starCount == 2)
                    {
                        // Each star branch reads the whole table and keeps only rows whose INFO004
                        // has exactly that many stars.
                        drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                        foreach (DataRow temp in drs)
                        {
                            if (temp["INFO004"].ToString() == "★★")
                            {
                                int imageIndex;
                                if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                                else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                                else imageIndex = 0;
                                ListViewItem li = new ListViewItem("",imageIndex);
                                li.SubItems.Clear();
                                li.SubItems[0].Text = temp["INFO001"].ToString();
                                li.SubItems.Add(temp["INFO001"].ToString());
                                li.SubItems.Add(temp["INFO009"].ToString());
                                li.SubItems.Add(temp["INFO010"].ToString());
                                li.SubItems.Add(temp["INFO004"].ToString());
                                li.SubItems.Add(temp["INFO013"].ToString());
                                li.SubItems.Add(temp["INFO800"].ToString());
                                listView1.Items.Add(checkBackColor(li));
                            }
                        }
                    }
                    else if (starCount == 3)
                    {
                        drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                        foreach (DataRow temp in drs)
                        {
                            if (temp["INFO004"].ToString() == "★★★")
                            {
                                int imageIndex;
                                if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                                else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                                else imageIndex = 0;
                                ListViewItem li = new ListViewItem("",imageIndex);
                                li.SubItems.Clear();
                                li.SubItems[0].Text = temp["INFO001"].ToString();
                                li.SubItems.Add(temp["INFO001"].ToString());
                                li.SubItems.Add(temp["INFO009"].ToString());
                                li.SubItems.Add(temp["INFO010"].ToString());
                                li.SubItems.Add(temp["INFO004"].ToString());
                                li.SubItems.Add(temp["INFO013"].ToString());
                                li.SubItems.Add(temp["INFO800"].ToString());
                                listView1.Items.Add(checkBackColor(li));
                            }
                        }
                    }
                    else if (starCount == 4)
                    {
                        drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                        foreach (DataRow temp in drs)
                        {
                            if (temp["INFO004"].ToString() == "★★★★")
                            {
                                int imageIndex;
                                if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                                else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                                else imageIndex = 0;
                                ListViewItem li = new ListViewItem("",imageIndex);
                                li.SubItems.Clear();
                                li.SubItems[0].Text = temp["INFO001"].ToString();
                                li.SubItems.Add(temp["INFO001"].ToString());
                                li.SubItems.Add(temp["INFO009"].ToString());
                                li.SubItems.Add(temp["INFO010"].ToString());
                                li.SubItems.Add(temp["INFO004"].ToString());
                                li.SubItems.Add(temp["INFO013"].ToString());
                                li.SubItems.Add(temp["INFO800"].ToString());
                                listView1.Items.Add(checkBackColor(li));
                            }
                        }
                    }
                    else if (starCount == 5)
                    {
                        drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                        foreach (DataRow temp in drs)
                        {
                            if (temp["INFO004"].ToString() == "★★★★★")
                            {
                                int imageIndex;
                                if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                                else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                                else imageIndex = 0;
                                ListViewItem li = new ListViewItem("",imageIndex);
                                li.SubItems.Clear();
                                li.SubItems[0].Text = temp["INFO001"].ToString();
                                li.SubItems.Add(temp["INFO001"].ToString());
                                li.SubItems.Add(temp["INFO009"].ToString());
                                li.SubItems.Add(temp["INFO010"].ToString());
                                li.SubItems.Add(temp["INFO004"].ToString());
                                li.SubItems.Add(temp["INFO013"].ToString());
                                li.SubItems.Add(temp["INFO800"].ToString());
                                listView1.Items.Add(checkBackColor(li));
                            }
                        }
                    }
                }      
            else if (strSort == "Link")
            {
                // Link keys on the first three characters of the tag. Each time window walks the
                // H_LINKS rows rather than the people, so a person gets one item for each of their
                // link rows in the window.
                string s = ob.ToString().Substring(0, 3);
                if (s == "最近联")
                {
                    DataRow[] temp1 = dsLinks.Tables["H_LINKS"].Select();
                    foreach (DataRow temp in temp1)
                    {
                        // A link's age is counted in whole days. TimeSpan.Days truncates, so a
                        // link 6 days and 23 hours old has Days 6 and belongs to the under-7
                        // window. LINK001 is converted through DataLib.ObjectToDateTime.
                        TimeSpan tsp = System.DateTime.Now - DataLib.ObjectToDateTime(temp["LINK001"]);
                        string tempguid = temp["LINK700"].ToString();
                        // The windows are under 7 days here, then 7–29, 30–89, 90–179, 180–364,
                        // and 365 or more in the branches below. They meet without overlapping, so
                        // a link falls in exactly one window.
                        if (tsp.Days < 7)
                        {
                            // The link's LINK700 is looked up as INFO800 in H_INFOS, and the first
                            // matching row supplies the item's columns.
                            drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format("INFO800='{0}'", tempguid));
                            int imageIndex;
                            if (drs[0]["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (drs[0]["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = drs[0]["INFO001"].ToString();
                            li.SubItems.Add(drs[0]["INFO001"].ToString());
                            li.SubItems.Add(drs[0]["INFO009"].ToString());
                            li.SubItems.Add(drs[0]["INFO010"].ToString());
                            li.SubItems.Add(drs[0]["INFO004"].ToString());
                            li.SubItems.Add(drs[0]["INFO013"].ToString());
                            li.SubItems.Add(drs[0]["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (s == "一周前")
                {
                    DataRow[] temp1 = dsLinks.Tables["H_LINKS"].Select();
                    foreach (DataRow temp in temp1)
                    {
                        TimeSpan tsp = System.DateTime.Now - DataLib.ObjectToDateTime(temp["LINK001"]);
                        string tempguid = temp["LINK700"].ToString();
                        // 一周前 takes links at least 7 but under 30 whole days old.
                        if (tsp.Days >= 7 && tsp.Days < 30)
                        {
                            drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format("INFO800='{0}'", tempguid));
                            int imageIndex;
                            if (drs[0]["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (drs[0]["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = drs[0]["INFO001"].ToString();
                            li.SubItems.Add(drs[0]["INFO001"].ToString());
                            li.SubItems.Add(drs[0]["INFO009"].ToString());
                            li.SubItems.Add(drs[0]["INFO010"].ToString());
                            li.SubItems.Add(drs[0]["INFO004"].ToString());
                            li.SubItems.Add(drs[0]["INFO013"].ToString());
                            li.SubItems.Add(drs[0]["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (s == "一月前")
                {
                    DataRow[] temp1 = dsLinks.Tables["H_LINKS"].Select();
                    foreach (DataRow temp in temp1)
                    {
                        TimeSpan tsp = System.DateTime.Now - DataLib.ObjectToDateTime(temp["LINK001"]);
                        string tempguid = temp["LINK700"].ToString();
                        // 一月前 takes links at least 30 but under 90 whole days old.
                        if (tsp.Days >= 30 && tsp.Days < 90)
                        {
                            drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format("INFO800='{0}'", tempguid));
                            int imageIndex;
                            if (drs[0]["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (drs[0]["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = drs[0]["INFO001"].ToString();
                            li.SubItems.Add(drs[0]["INFO001"].ToString());
                            li.SubItems.Add(drs[0]["INFO009"].ToString());
                            li.SubItems.Add(drs[0]["INFO010"].ToString());
                            li.SubItems.Add(drs[0]["INFO004"].ToString());
                            li.SubItems.Add(drs[0]["INFO013"].ToString());
                            li.SubItems.Add(drs[0]["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (s == "三月前")
                {
                    DataRow[] temp1 = dsLinks.Tables["H_LINKS"].Select();
                    foreach (DataRow temp in temp1)
                    {
                        TimeSpan tsp = System.DateTime.Now - DataLib.ObjectToDateTime(temp["LINK001"]);
                        string tempguid = temp["LINK700"].ToString();
                        // 三月前 takes links at least 90 but under 180 whole days old.
                        if (tsp.Days >= 90 && tsp.Days < 180)
                        {
                            drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format("INFO800='{0}'", tempguid));
                            int imageIndex;
                            if (drs[0]["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (drs[0]["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = drs[0]["INFO001"].ToString();
                            li.SubItems.Add(drs[0]["INFO001"].ToString());
                            li.SubItems.Add(drs[0]["INFO009"].ToString());
                            li.SubItems.Add(drs[0]["INFO010"].ToString());
                            li.SubItems.Add(drs[0]["INFO004"].ToString());
                            li.SubItems.Add(drs[0]["INFO013"].ToString());
                            li.SubItems.Add(drs[0]["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (s == "半年前")
                {
                    DataRow[] temp1 = dsLinks.Tables["H_LINKS"].Select();
                    foreach (DataRow temp in temp1)
                    {
                        TimeSpan tsp = System.DateTime.Now - DataLib.ObjectToDateTime(temp["LINK001"]);
                        string tempguid = temp["LINK700"].ToString();
                        // 半年前 takes links at least 180 but under 365 whole days old.
                        if (tsp.Days >= 180 && tsp.Days < 365)
                        {
                            drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format("INFO800='{0}'", tempguid));
                            int imageIndex;
                            if (drs[0]["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (drs[0]["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = drs[0]["INFO001"].ToString();
                            li.SubItems.Add(drs[0]["INFO001"].ToString());
                            li.SubItems.Add(drs[0]["INFO009"].ToString());
                            li.SubItems.Add(drs[0]["INFO010"].ToString());
                            li.SubItems.Add(drs[0]["INFO004"].ToString());
                            li.SubItems.Add(drs[0]["INFO013"].ToString());
                            li.SubItems.Add(drs[0]["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (s == "一年前")
                {
                    DataRow[] temp1 = dsLinks.Tables["H_LINKS"].Select();
                    foreach (DataRow temp in temp1)
                    {
                        TimeSpan tsp = System.DateTime.Now - DataLib.ObjectToDateTime(temp["LINK001"]);
                        string tempguid = temp["LINK700"].ToString();
                        // 一年前 takes links 365 whole days old or more, with no upper bound.
                        if (tsp.Days >= 365)
                        {
                            drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format("INFO800='{0}'", tempguid));
                            int imageIndex;
                            if (drs[0]["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (drs[0]["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = drs[0]["INFO001"].ToString();
                            li.SubItems.Add(drs[0]["INFO001"].ToString());
                            li.SubItems.Add(drs[0]["INFO009"].ToString());
                            li.SubItems.Add(drs[0]["INFO010"].ToString());
                            li.SubItems.Add(drs[0]["INFO004"].ToString());
                            li.SubItems.Add(drs[0]["INFO013"].ToString());
                            li.SubItems.Add(drs[0]["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (s == "没有记")
                {
                    // This branch walks people instead of links. A person is listed only when an
                    // H_LINKS select on LINK700 equal to their INFO800 returns zero rows, which
                    // costs one select per person.
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                    foreach (DataRow temp in drs)
                    {
                        string tempPGuid = temp["INFO800"].ToString();
                        DataRow[] temp1 = dsLinks.Tables["H_LINKS"].Select(String.Format("LINK700='{0}'", tempPGuid));
                        // A person with even one link row of any age is left out.
                        if (temp1.Length == 0)
                        {
                            int imageIndex;
                            if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = temp["INFO001"].ToString();
                            li.SubItems.Add(temp["INFO001"].ToString());
                            li.SubItems.Add(temp["INFO009"].ToString());
                            li.SubItems.Add(temp["INFO010"].ToString());
                            li.SubItems.Add(temp["INFO004"].ToString());
                            li.SubItems.Add(temp["INFO013"].ToString());
                            li.SubItems.Add(temp["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
            }
            else if (strSort == "Location")
            {
                // Location repeats the Unit pattern on INFO019. An empty field is listed under
                // 未填写, and the root tag 地理位置 lists everyone.
                if (ob.ToString().Length >= 3 && ob.ToString().Substring(0, 3) == "未填写")
                {
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                    foreach (DataRow temp in drs)
                    {
                        if (temp["INFO019"].ToString() == "")
                        {
                            int imageIndex;
                            if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                            else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                            else imageIndex = 0;
                            ListViewItem li = new ListViewItem("",imageIndex);
                            li.SubItems.Clear();
                            li.SubItems[0].Text = temp["INFO001"].ToString();
                            li.SubItems.Add(temp["INFO001"].ToString());
                            li.SubItems.Add(temp["INFO009"].ToString());
                            li.SubItems.Add(temp["INFO010"].ToString());
                            li.SubItems.Add(temp["INFO004"].ToString());
                            li.SubItems.Add(temp["INFO013"].ToString());
                            li.SubItems.Add(temp["INFO800"].ToString());
                            listView1.Items.Add(checkBackColor(li));
                        }
                    }
                }
                else if (ob.ToString() == "地理位置")
                {
                    // The root tag 地理位置 lists every person.
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select();
                    foreach (DataRow temp in drs)
                    {
                        int imageIndex;
                        if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                        else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                        else imageIndex = 0;
                        ListViewItem li = new ListViewItem("",imageIndex);
                        li.SubItems.Clear();
                        li.SubItems[0].Text = temp["INFO001"].ToString();
                        li.SubItems.Add(temp["INFO001"].ToString());
                        li.SubItems.Add(temp["INFO009"].ToString());
                        li.SubItems.Add(temp["INFO010"].ToString());
                        li.SubItems.Add(temp["INFO004"].ToString());
                        li.SubItems.Add(temp["INFO013"].ToString());
                        li.SubItems.Add(temp["INFO800"].ToString());
                        listView1.Items.Add(checkBackColor(li));
                    }
                }
                else
                {
                    // Any other tag is matched exactly against INFO019, with quotes doubled.
                    drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format(" INFO019 = '{0}'", ob.ToString().Replace("'", "''")));
                    foreach (DataRow temp in drs)
                    {
                        int imageIndex;
                        if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                        else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                        else imageIndex = 0;
                        ListViewItem li = new ListViewItem("",imageIndex);
                        li.SubItems.Clear();
                        li.SubItems[0].Text = temp["INFO001"].ToString();
                        li.SubItems.Add(temp["INFO001"].ToString());
                        li.SubItems.Add(temp["INFO009"].ToString());
                        li.SubItems.Add(temp["INFO010"].ToString());
                        li.SubItems.Add(temp["INFO004"].ToString());
                        li.SubItems.Add(temp["INFO013"].ToString());
                        li.SubItems.Add(temp["INFO800"].ToString());
                        listView1.Items.Add(checkBackColor(li));
                    }
                }
            }
            else
            {
                // The fallback lists the rows chosen by the CRMS022 prefix select at the top of
                // the method. This is the only place that select's result is used.
                foreach (DataRow temp in drs)
                {
                    int imageIndex;
                    if (temp["INFO024"].ToString() == "男") imageIndex = 1;
                    else if (temp["INFO024"].ToString() == "女") imageIndex = 2;
                    else imageIndex = 0;
                    ListViewItem li = new ListViewItem("",imageIndex);
                    li.SubItems.Clear();
                    li.SubItems[0].Text = temp["INFO001"].ToString();
                    li.SubItems.Add(temp["INFO001"].ToString());
                    li.SubItems.Add(temp["INFO009"].ToString());
                    li.SubItems.Add(temp["INFO010"].ToString());
                    li.SubItems.Add(temp["INFO004"].ToString());
                    li.SubItems.Add(temp["INFO013"].ToString());
                    li.SubItems.Add(temp["INFO800"].ToString());
                    listView1.Items.Add(checkBackColor(li));
                }
            }

        }
        /// <summary>
        /// 返回要添加到ListView的项
        /// </summary>
        /// <param name="li"></param>
        /// <returns></returns>
        private ListViewItem checkBackColor(ListViewItem li)
        {
            // Returns the item it is given, unchanged. Every branch of CycAddListview still passes
            // through here, so a change made here reaches all of them.
            return li;
        }

        /// <summary>
        /// 展开与收起TreeView(分组)
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            // The button text holds the state. While it reads 展开 a click expands the whole tree
            // and switches the text to 收起, and the next click collapses it again.
            if (this.btnExpand.Text == "展开")
            {
                this.tvGroup.ExpandAll();
                this.btnExpand.Text = "收起";
            }
            else
            {
                this.tvGroup.CollapseAll();
                this.btnExpand.Text = "展开";
            }
        }
        /// <summary>
        /// 新增记录
        /// </summary>
        private void btnNewHuman_Click(object sender, EventArgs e)
        {           
            // The dialog is built before the group check and shares the form's binding sources and
            // tree data. It is disposed at the end whether or not it was shown.
            FAddHuman faN = new FAddHuman(this.bdsMaster, this.bdsHumas, this.bdsFiles, this.bdsPicts, this.bdsLinks, this.bdsScher, this.bdsAwoke, Treeds);
            faN.MyMasterState = SysLib.MasterState.Append;//添加模式
            // The add is refused when nothing is selected, when the selection is a person node
            // (Name "Detail"), when the first root node is not titled 分组, or when the tree is
            // hidden.
            if (tvGroup.SelectedNode == null || tvGroup.SelectedNode.Name == "Detail" || tvGroup.Nodes[0].Text != "分组" || !tvGroup.Visible)
            {
                ShowMsg("请选择分组");
            }
            else
            {
                // The new person gets the selected group's tag as CRMS022, the same column
                // CycAddListview prefix-matches in its fallback branch.
                faN.CRMS022 = tvGroup.SelectedNode.Tag.ToString();

                // The code is made as a new group's is: the tag plus two digits one past the
                // largest child node's. At 100 or more PadLeft does not truncate, so "01" whose
                // children end at "0199" gives "01100".
                faN.CRMS021 = NewChildCode(tvGroup.SelectedNode);

                // ShowDialog blocks until the dialog closes. RushForm then reloads the form
                // however the dialog was closed.
                faN.ShowDialog();
                    RushForm();                  
            }
            // Disposing here covers both paths, including the one where the dialog was never
            // shown.
            faN.Dispose();
        }
        /// <summary>
        /// 重写绑定方法
        /// </summary>
        /// <param name="MCtrl"></param>
        protected override void SetDataBinding(Control MCtrl)
        {
            // Any exception thrown during the walk is caught below and discarded. The walk stops
            // at that point, so controls not yet visited get no binding.
            try
            {
                // Recursing into every child reaches edit controls inside panels, tabs and other
                // containers at any depth.
                foreach (Control temp in MCtrl.Controls)
                {
                    if (temp is TextBox || temp is ComboBox)
                    {
                        // The name prefix test ignores case, so a control named edtINFO001 or
                        // EDTINFO001 both qualify.
                        if (temp.Name.Substring(0, 3).ToLower() == "edt")
                        {                         
                            // The rest of the name after the edt prefix is the bound member, so
                            // edtINFO001 binds Text to INFO001 of _bdsMaster with formatting
                            // enabled. A second Add for the same Text property throws, so
                            // removeDataBinding has to run before binding the same controls again.
                            temp.DataBindings.Add(new Binding("Text", this._bdsMaster, temp.Name.Substring(3, temp.Name.Length - 3), true));
                        }
                    }
                    // The recursion runs for every control, whether or not it was bound, so nested
                    // containers are still searched.
                    SetDataBinding(temp);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 清除原来绑定
        /// </summary>
        /// <param name="MCtrl"></param>
        protected void removeDataBinding(Control MCtrl)
        {
            try
            {
                // The walk mirrors SetDataBinding, so it reaches the same controls that method
                // bound.
                foreach (Control temp in MCtrl.Controls)
                {
                    if (temp is TextBox || temp is ComboBox)
                    {
                        if (temp.Name.Substring(0, 3).ToLower() == "edt")
                        {
                            // Clear drops every binding on the control, not only the Text binding
                            // added by SetDataBinding.
                            temp.DataBindings.Clear();
                        }
                    }
                    // Any exception ends this walk as well and is discarded by the catch below.
                    removeDataBinding(temp);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 编辑记录(LISTVIEW)
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // The dialog opens in edit mode on the record whose Guid is read from the selected
            // row.
            FAddHuman faN = new FAddHuman(this.bdsMaster, this.bdsHumas, this.bdsFiles, this.bdsPicts, this.bdsLinks, this.bdsScher, this.bdsAwoke, Treeds);
            faN.MyMasterState = SysLib.MasterState.Edit;//编辑模式
            // Sub-item 6 holds INFO800 as written by CycAddListview. The method needs at least one
            // selected item, and new Guid throws FormatException when the text is not in Guid
            // form.
            Guid guid = new Guid(listView1.SelectedItems[0].SubItems[6].Text);
            faN.masterGuid = guid;
            faN.ShowDialog();
            // The dialog is disposed before RushForm reloads the form, so the reload works on the
            // data the dialog left in the shared binding sources.
            faN.Dispose();
            RushForm();
        }
        /// <summary>
        /// 编辑记录(TREEVIEW)
        /// </summary>
        private void tvGroup_DoubleClick(object sender, System.EventArgs e)
        {
            // Only person nodes, whose Name is "Detail", open a record; a double-click on a group
            // node or on empty space returns at once.
            if (tvGroup.SelectedNode == null || tvGroup.SelectedNode.Name != "Detail") return;
            // The person is found by matching INFO001 to the node text, with quotes doubled. When
            // two people share that text, the first matching row is the one opened.
            DataRow[] drs = MasterXmlDataSet.Tables["H_INFOS"].Select(String.Format(" INFO001 = '{0}'", tvGroup.SelectedNode.Text.Replace("'", "''")));
            FAddHuman faN = new FAddHuman(this.bdsMaster, this.bdsHumas, this.bdsFiles, this.bdsPicts, this.bdsLinks, this.bdsScher, this.bdsAwoke, Treeds);
            faN.MyMasterState = SysLib.MasterState.Edit;//编辑模式
            // The first row's INFO800 becomes the Guid the dialog edits.
            Guid guid = new Guid(drs[0]["INFO800"].ToString());
            faN.masterGuid = guid;
            faN.ShowDialog();
            faN.Dispose();
            // RushForm reloads the form after the dialog has been disposed, the same order as in
            // the list double-click.
            RushForm();
        }

    }
}
