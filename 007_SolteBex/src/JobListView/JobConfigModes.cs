/*
 * A Windows Forms dialog that edits a list of print job modes (MultiLayerMode) kept in
 * JobConfigModes.xml beside the executable. The constructor reads the list, every change is made
 * in memory, and the whole list is written back only when the form closes. Selecting a mode copies
 * its values into the controls while LoadDataDone is false, so the change handlers that fire
 * meanwhile do not write half-loaded values back into the mode. Save, the spot colour handlers and
 * the overprint dialog copy control state back into the selected mode. White ink, varnish and spot
 * colour each pack their choice into a 16-bit mask through three matching properties, and grey ink
 * percentages map to bytes. The caller supplies the names of modes in use elsewhere and reads back
 * which of those the user agreed to change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EpsonControlLibrary;

namespace SolteBex.JobListView
{
    public class JobConfigModes : System.Windows.Forms.Form
    {
        private const int OPTIONINDEX = 4;
        /// <summary>
        /// Maps each plain Y, M, C or K name to its row index in m_clbimage1; the same index is
        /// valid in m_clbimage2 and m_clbimage3 because InitWhiteInkSetting adds the rows to all
        /// three in the same order.
        /// </summary>
        Dictionary<string, int> m_Color2Index = new Dictionary<string, int>();
        /// <summary>
        /// Starts at 8 and is replaced by the count that GetColorInfo reads.
        /// </summary>
        private int colorNum = 8;
        /// <summary>
        /// Colour names in layout order. Position i, not the check list row, decides which mask bit
        /// (15 - i) a colour uses in Image mode.
        /// </summary>
        private string[] colorArray = new string[8];

        private SPrinterProperty m_sp;
        /// <summary>
        /// Gate for the handlers that write control state into the selected mode. It is false while
        /// a mode or spot slot is being loaded into the controls, so the CheckedChanged,
        /// ValueChanged and ItemCheck events raised by that loading return early.
        /// </summary>
        private bool LoadDataDone;
        private bool bsupportwhite;
        private bool bsupportSpotColour;
        private bool bsupportVarnish;
        /// <summary>
        /// The mode collection that the list box binds to. It is also exposed through Modes and is
        /// serialized whole on closing.
        /// </summary>
        public MultiLayerModes m_LayerSettings;

        /// <summary>
        /// The steps run in a fixed order. Colour names come first because the check lists and the
        /// ink scan read colorArray. The layout list is loaded before any mode is shown so the
        /// combo box has entries. The pick lists are filled before the masks are set. Bind runs
        /// last because binding selects the first mode and loads it into controls that must already
        /// be filled. If JobConfigModes.xml is missing, the list starts empty.
        /// </summary>
        public JobConfigModes(SPrinterProperty sp)
        {
            InitializeComponent();

            this.m_sp = sp;

            GetColorInfo();

            this.m_LayerSettings = new MultiLayerModes();
            // Fills comboBoxLayout and m_LayoutSettingList in the same order.
            LoadLayoutData();

            string fp = Path.Combine(System.Windows.Forms.Application.StartupPath, "JobConfigModes.xml");
            if (File.Exists(fp))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fp);

                // Replaces the empty collection with the saved modes. Nothing in this constructor
                // catches a load or parse error.
                this.m_LayerSettings = (MultiLayerModes)PubFunc.SystemConvertFromXml(doc.InnerXml, typeof(MultiLayerModes));
            }

            // Builds the CMYK rows, the spot slot rows and the option rows that the mask setters
            // below address.
            InitWhiteInkSetting(sp);
            
            #region 判断
            bsupportwhite = false;
            bsupportSpotColour = false;
            bsupportVarnish = false;
            // 0xff00 has mode nibble 0 (All) and high byte 255, which the setters turn into 255 *
            // 100 / 255 = 100 percent. Each section therefore shows All at 100% until a mode is
            // loaded.
            SpotColorMask = 0xff00;
            SpotColorMaskVarnish = 0xff00;
            SpotColorMaskSpotColor = 0xff00;


            for (int i = 0; i < colorNum; i++)
            {
                // A name containing W shows the white section, and a name containing V shows the
                // varnish section.
                if (colorArray[i].IndexOf("W") != -1)
                {
                    bsupportwhite = true;
                }
                if (colorArray[i].IndexOf("V") != -1)
                {
                    bsupportVarnish = true;
                }
                // A name that has none of the letters K, C, M, Y, W, V or P counts as a spot
                // colour.
                if (colorArray[i].IndexOf("K") == -1
                    && colorArray[i].IndexOf("C") == -1
                    && colorArray[i].IndexOf("M") == -1
                    && colorArray[i].IndexOf("Y") == -1
                    && colorArray[i].IndexOf("W") == -1
                    && colorArray[i].IndexOf("V") == -1
                    && colorArray[i].IndexOf("P") == -1
                )
                {
                    bsupportSpotColour = true;
                    continue;
                }
            }
            groupBoxWhite.Visible = bsupportwhite;
            groupBoxVarnish.Visible = bsupportVarnish;
            // After the loop this flag is set true, so the spot colour section is shown whatever
            // the scan found. SelectedIndexChanged and Save branch on the same flag.
            bsupportSpotColour = true;
            groupBoxSpotColor.Visible = bsupportSpotColour;
            #endregion

            Bind();
        }

        

        /// <summary>
        /// Rebinds the list box to the mode collection. DataSource is cleared first so the list box
        /// re-reads a collection that was changed in place. Binding selects a row, which raises
        /// SelectedIndexChanged and loads that mode into the controls. That handler clears and
        /// restores LoadDataDone itself.
        /// </summary>
        private void Bind()
        {
            LoadDataDone = false;
            m_listBoxLayerSettings.DataSource = null;
            m_listBoxLayerSettings.DataSource = this.m_LayerSettings.Items;
            m_listBoxLayerSettings.DisplayMember = "Name";
            m_listBoxLayerSettings.ValueMember = "Name";

            MultiLayerMode mode = (MultiLayerMode)m_listBoxLayerSettings.SelectedItem;
            if (mode != null)
            {
                // The property grid edits the mode's Item object directly, so grid edits need no
                // Save.
                this.m_PropertyGridStep.SelectedObject = mode.Item;
            }
            LoadDataDone = true;
        }

        /// <summary>
        /// Asks for a name through CommonEditForm, which is given every existing name. On OK a new
        /// mode with default values is appended, the list is rebound, and the new last row is
        /// selected, which loads it into the controls.
        /// </summary>
        private void m_buttonAddMode_Click(object sender, EventArgs e)
        {
            List<string> configNames = new List<string>();
            foreach (MultiLayerMode mode in this.m_LayerSettings.Items)
            {
                configNames.Add(mode.Name);
            }

            CommonEditForm editForm = new CommonEditForm(configNames);
            editForm.Text = ResString.GetResString("Add_Mode");
            if (DialogResult.OK == editForm.ShowDialog())
            {
                MultiLayerMode mode = new MultiLayerMode();
                mode.Name = editForm.Input;

                this.m_LayerSettings.Items.Add(mode);

                Bind();
                this.m_listBoxLayerSettings.SelectedIndex = this.m_listBoxLayerSettings.Items.Count - 1;
            }
        }

        /// <summary>
        /// Removes the selected mode after two checks. A name listed in m_UsedConfigList cannot be
        /// removed, and the user must confirm. The first mode whose name matches is removed, and
        /// the break stops the enumeration right after the removal. The last row is then selected;
        /// with an empty list that index is -1, which leaves nothing selected.
        /// </summary>
        private void m_buttonRemoveMode_Click(object sender, EventArgs e)
        {
            if (this.m_listBoxLayerSettings.SelectedIndex < 0)
            {
                return;
            }

            try
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    if (m_UsedConfigList.IndexOf(mode.Name) >= 0)
                    {
                        MessageBox.Show(string.Format(ResString.GetResString("JobConfigCanNotDelete"), mode.Name), "",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (DialogResult.Cancel == MessageBox.Show(string.Format(ResString.GetResString("Confirm_DeleteMode"), mode.Name), "",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        return;
                    }

                    foreach (MultiLayerMode item in this.m_LayerSettings.Items)
                    {
                        if (item.Name == mode.Name)
                        {
                            this.m_LayerSettings.Items.Remove(item);
                            break;
                        }
                    }

                    Bind();
                    this.m_listBoxLayerSettings.SelectedIndex = this.m_listBoxLayerSettings.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save the config:" + ex.Message);
            }
        }

        /// <summary>
        /// Copies the section controls into the selected mode in memory; nothing reaches disk until
        /// the form closes. A layout must be chosen because the combo index is used directly as an
        /// index into m_LayoutSettingList.Items.
        /// </summary>
        private void m_buttonSave_Click(object sender, EventArgs e)
        {
            if (this.m_listBoxLayerSettings.SelectedIndex < 0)
            {
                return;
            }

            if (this.comboBoxLayout.SelectedIndex < 0)
            {
                string msg = ResString.GetResString("NotFindLayoutSetting");
                MessageBox.Show(msg, ResString.GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    // Every save fixes LayerNum to 1 and LayerColorArray to 0, whatever they held
                    // before.
                    mode.LayerNum = 1;

                    mode.LayerColorArray = 0;

                    // The white and varnish masks are read through their getters here. The
                    // per-slot spot masks are not written by Save; the spot handlers store them as
                    // the user edits.
                    mode.SpotColor1Mask = SpotColorMask;

                    mode.SpotColor2Mask = SpotColorMaskVarnish;


                    #region 点使用判断
                    mode.EnableSpotColor = cbxSpotColorEnable.Checked;
                    // Unchecked spot slots are reset to ID 0 and mask 0xff00 (All, 100%). Checked
                    // slots keep the ID and mask stored when they were checked. The other branch
                    // clears all four slots.
                    if (bsupportSpotColour)
                    {
                        for (int i = 0; i < checkedListBox_SpotColour.Items.Count; i++)
                        {
                            if (!checkedListBox_SpotColour.GetItemChecked(i))
                            {
                                mode.SpotColorID[i] = 0;
                                mode.SpotColorMask[i] = 0xff00;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            mode.SpotColorID[i] = 0;
                            mode.SpotColorMask[i] = 0xff00;
                        }
                    }
                    #endregion
                    //是否使用灰墨
                    #region 使用灰墨
                    if (Misc.IsSupportGray)
                    {
                        mode.IsUseGrey = cbxUsedGrey.Checked;
                        if (rbtnGreyAll.Checked == true)
                        {
                            mode.IsGreyRip = false;
                        }
                        else
                        {
                            mode.IsGreyRip = true;
                        }
                        // The percentage is scaled to a byte and truncated, then raised by one
                        // unless it is 0 or 255. For example, 50 gives 127.5, truncated to 127 and
                        // bumped to 128, and loading divides back as 128 * 100 / 255 = 50. Without
                        // the bump, 127 would read back as 49. 100 gives 255 and 0 gives 0
                        // unchanged.
                        byte greyColor1 = (byte)(this.m_numGreyMark1.Value * 255 / 100);
                        if (greyColor1 > 0 && greyColor1 < 255)
                            greyColor1++;
                        byte greyColor2 = (byte)(this.m_numGreyMark2.Value * 255 / 100);
                        if (greyColor2 > 0 && greyColor2 < 255)
                            greyColor2++;
                        mode.GreyColor1Mask = greyColor1;
                        mode.GreyColor2Mask = greyColor2;
                    }
                    else
                    {
                        mode.IsUseGrey = false;
                    }
                    #endregion
                    //套花
                    mode.LayoutSettingClass = m_LayoutSettingList.Items[comboBoxLayout.SelectedIndex];
                        
                }

                // For a mode in use elsewhere, the user is asked whether the change should apply.
                // A Yes records the name in m_ChangeConfigList for the caller. A No records
                // nothing, so the question comes back on the next save. A mode not in use just
                // gets a confirmation message.
                if (m_UsedConfigList.IndexOf(mode.Name) >= 0)
                {
                    if (!m_ChangeConfigList.Contains(mode.Name)) 
                    {
                        if (MessageBox.Show(ResString.GetResString("WhetherChangeConfig"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.m_ChangeConfigList.Add(mode.Name);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(ResString.GetResString("PrintMode_SaveOK"));
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save config:" + ex.Message);
            }
        }

        /// <summary>
        /// Duplicates the selected mode under a new name. Item is copied through its Clone method,
        /// the four spot slots are copied one by one, and the other fields are assigned directly.
        /// The copy is appended and selected.
        /// </summary>
        private void m_buttonCopyAs_Click(object sender, EventArgs e)
        {
            if (this.m_listBoxLayerSettings.SelectedIndex < 0)
            {
                return;
            }

            try
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    List<string> configNames = new List<string>();
                    foreach (MultiLayerMode item in this.m_LayerSettings.Items)
                    {
                        configNames.Add(item.Name);
                    }

                    CommonEditForm editForm = new CommonEditForm(configNames);
                    editForm.Text = ResString.GetResString("Add_Mode");
                    if (DialogResult.OK == editForm.ShowDialog())
                    {
                        MultiLayerMode m = new MultiLayerMode();
                        m.Name = editForm.Input;

                        m.Item = mode.Item.Clone();

                        m.LayerNum = mode.LayerNum;

                        m.LayerColorArray = mode.LayerColorArray;

                        m.SpotColor1Mask = mode.SpotColor1Mask;

                        m.SpotColor2Mask = mode.SpotColor2Mask;
                        m.EnableSpotColor = mode.EnableSpotColor;
                        for (int i = 0; i < 4; i++)
                        {
                            m.SpotColorID[i] = mode.SpotColorID[i];
                            m.SpotColorMask[i] = mode.SpotColorMask[i];
                        }

                        m.IsUseGrey = mode.IsUseGrey; ;
                        m.IsGreyRip = mode.IsGreyRip;
                        m.GreyColor1Mask = mode.GreyColor1Mask;
                        m.GreyColor2Mask = mode.GreyColor2Mask;

                        m.LayoutSettingClass = mode.LayoutSettingClass;
                        m.OverPrint = mode.OverPrint;

                        m_LayerSettings.Items.Add(m);

                        Bind();
                        this.m_listBoxLayerSettings.SelectedIndex = this.m_listBoxLayerSettings.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save the config:" + ex.Message);
            }
        }

        /// <summary>
        /// Merges the modes from a chosen XML file into the list. For each imported mode, an
        /// existing mode whose name matches after trimming and lower-casing is removed first, and
        /// then the imported one is appended. A replaced mode therefore moves to the end; for
        /// example, an imported " Fine " replaces an existing "fine". A load or parse error is
        /// shown before anything is merged.
        /// </summary>
        private void m_buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "Job Files (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fn = openFileDialog.FileName;
                if (System.IO.File.Exists(fn))
                {
                    try
                    {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fn);

                    MultiLayerModes list = (MultiLayerModes)PubFunc.SystemConvertFromXml(doc.InnerXml, typeof(MultiLayerModes));

                    for (int j = 0; j < list.Items.Count; j++)
                    {
                        foreach (MultiLayerMode mode in this.m_LayerSettings.Items)
                        {
                            if (list.Items[j].Name.Trim().ToLower() == mode.Name.Trim().ToLower())
                            {
                                this.m_LayerSettings.Items.Remove(mode);
                                break;
                            }
                        }

                        this.m_LayerSettings.Items.Add(list.Items[j]);
                    }

                    Bind();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Failed to import the config:" + ex.Message);
                    }
                }
            }
        }

        private void m_buttonExport_Click(object sender, EventArgs e)
        {
            // The export dialog receives the live collection, including unsaved edits made in this
            // form.
            SolteBex.Setting.ExportJobConfig exportJobConfig = new SolteBex.Setting.ExportJobConfig(m_LayerSettings);
            exportJobConfig.ShowDialog();
        }

        /// <summary>
        /// Loads the selected mode into every section. The property grid is emptied first and only
        /// refilled when a mode is selected.
        /// </summary>
        private void m_listBoxLayerSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDataDone = false;
            this.m_PropertyGridStep.SelectedObject = null;
            MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
            if (mode != null)
            {
                // These setters raise the radio handlers. Those handlers only adjust enabled
                // states here, because LoadDataDone is false.
                SpotColorMask = mode.SpotColor1Mask;
                SpotColorMaskVarnish = mode.SpotColor2Mask;
                if (bsupportSpotColour)
                {
                    // A slot row is checked when its SpotColorID entry is nonzero. The enable
                    // handler is then called directly to resync enabled states. With LoadDataDone
                    // false, its unchecking of slot rows leaves the mode's slots untouched.
                    cbxSpotColorEnable.Checked = mode.EnableSpotColor;
                    if (checkedListBox_SpotColour.SelectedIndex >= 0)
                    {
                        // Shows the mask of whichever spot slot row is currently highlighted.
                        SpotColorMaskSpotColor = mode.SpotColorMask[checkedListBox_SpotColour.SelectedIndex];
                    }
                    for (int i = 0; i < checkedListBox_SpotColour.Items.Count; i++)
                    {
                        checkedListBox_SpotColour.SetItemChecked(i, mode.SpotColorID[i] != 0);
                    }
                    cbxSpotColorEnable_CheckedChanged(null, null);
                }

                // check grey ink
                cbxUsedGrey.Checked = mode.IsUseGrey;
                // The two grey radios map IsGreyRip to Rip and otherwise to All, the reverse of
                // Save.
                if (mode.IsGreyRip)
                {
                    rbtnGreyRIP.Checked = true;
                }
                else
                {
                    rbtnGreyAll.Checked = true;
                }
                
                // set grey ink mask
                m_numGreyMark1.Value = mode.GreyColor1Mask * 100 / 255;
                // Integer division reverses the byte scaling from Save; for example, a stored 128
                // gives 12800 / 255 = 50.
                m_numGreyMark2.Value = mode.GreyColor2Mask * 100 / 255;
                cbxUsedGrey_CheckedChanged(null, null);

                // Falls back to the first layout, then picks the entry whose text equals the
                // mode's layout name. If names repeat, the last match wins.
                if (this.comboBoxLayout.Items.Count > 0)
                {
                    this.comboBoxLayout.SelectedIndex = 0;

                    for (int i = 0; i < this.comboBoxLayout.Items.Count; i++)
                    {
                        if (this.comboBoxLayout.Items[i].ToString() == mode.LayoutSettingClass.Name)
                        {
                            this.comboBoxLayout.SelectedIndex = i;
                        }
                    }
                }

                this.m_PropertyGridStep.SelectedObject = mode.Item;
            }
            LoadDataDone = true;
        }

        /// <summary>
        /// Serializes the whole collection to JobConfigModes.xml in the startup folder, the file
        /// the constructor reads. Adds, removals, imports and saves reach disk only here. A failure
        /// is shown in a message but does not stop the form from closing.
        /// </summary>
        private void JobConfigModes_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();

                string sXml = string.Empty;
                sXml += PubFunc.SystemConvertToXml(this.m_LayerSettings, typeof(MultiLayerModes));
                
                xmldoc.InnerXml = sXml;
                string xmlfp = Path.Combine(System.Windows.Forms.Application.StartupPath, "JobConfigModes.xml");
                xmldoc.Save(xmlfp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        #region 白墨
        /// <summary>
        /// Encodes the white ink section as a 16-bit mask. The low four bits hold the mode: 0 for
        /// All, 1 for Rip, 2 for Image. For All and Rip, the high byte is the percentage scaled as
        /// in the grey conversion; for example, 50% becomes 0x8000 for All or 0x8001 for Rip. For
        /// Image, the colour bits and option bits are set and then 2 is added, which works because
        /// bits 0 to 3 are still zero.
        /// </summary>
        public ushort SpotColorMask
        {
            get
            {
                ushort result = 0;
                byte greyColor1 = (byte)(this.m_numAllpercent1.Value * 255 / 100);
                if (greyColor1 > 0 && greyColor1 < 255)
                    greyColor1++;
                if (this.m_cbkSpotColor1All.Checked)
                {
                    result = (ushort)(greyColor1 << 8);
                    result = result;
                }
                else if (this.m_cbkSpotColor1Rip.Checked)
                {
                    result = (ushort)(greyColor1 << 8);
                    result |= 1;
                }
                else if (this.m_cbkSpotColor1Image.Checked)
                {
                    // Colour position i sets bit 15 - i when it is a checked CMYK row. For
                    // example, with colorArray Y, M, C, K and only C checked, i = 2 sets bit 13
                    // (0x2000). If the first option is also checked, bit 4 (0x10) is set, and the
                    // result is 0x2012 after adding 2.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        ushort ii = 1;
                        if (this.m_Color2Index.ContainsKey(colorArray[i]))
                        {
                            if (m_clbimage1.GetItemChecked(m_Color2Index[colorArray[i]]))
                            {
                                result |= (ushort)(ii << 15 - i);
                            }
                        }
                    }
                    // Option bits start at 4 and run through m_clbimage1Opt and then
                    // m_clbimage2Opt. Each list holds one row, so they use bit 4 and bit 5.
                    int index = 4;
                    for (int i = 0; i < this.m_clbimage1Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        if (this.m_clbimage1Opt.GetItemChecked(i))
                        {
                            result |= (ushort)(ii << index);
                        }
                        index++;
                    }
                    for (int i = 0; i < this.m_clbimage2Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        if (this.m_clbimage2Opt.GetItemChecked(i))
                        {
                            result |= (ushort)(ii << index);
                        }
                        index++;
                    }

                    result += 2;
                }
                return result;
            }
            // Decodes a mask in the getter's format. A mode nibble above 2 turns the whole mask
            // into 0, meaning All at 0%. For All and Rip, the high byte becomes a percentage
            // clamped to the control's range; for example, 0x8001 gives 128 * 100 / 255 = 50. For
            // Image, each colour row and option row is checked from the same bits the getter sets,
            // and the percentage control is left unchanged. Checking the radios raises their
            // handlers, which clear the colour rows in All or Rip mode and set the percentage to
            // 100 in Image mode.
            set
            {
                ushort mask = value;
                if ((mask & 0xF) < 0 || (mask & 0xF) > 2)
                {
                    mask = 0;
                }
                this.m_cbkSpotColor1All.Checked = (mask & 0xF) == 0;
                this.m_cbkSpotColor1Rip.Checked = (mask & 0xF) == 1;
                this.m_cbkSpotColor1Image.Checked = (mask & 0xF) == 2;

                if (this.m_cbkSpotColor1All.Checked || this.m_cbkSpotColor1Rip.Checked)
                {
                    UIPreference.SetValueAndClampWithMinMax(this.m_numAllpercent1, (mask >> 8) * 100 / 255);
                }

                if (this.m_cbkSpotColor1Image.Checked)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        ushort ii = 1;
                        if (this.m_Color2Index.ContainsKey(colorArray[i]))
                        {
                            this.m_clbimage1.SetItemChecked(m_Color2Index[colorArray[i]], ((mask & (ushort)(ii << 15 - i)) != 0x00));
                        }
                    }
                    int index = 4;
                    for (int i = 0; i < this.m_clbimage1Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        this.m_clbimage1Opt.SetItemChecked(i, ((mask & (ushort)(ii << index)) != 0x00));
                        index++;
                    }
                    for (int i = 0; i < this.m_clbimage2Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        this.m_clbimage2Opt.SetItemChecked(i, ((mask & (ushort)(ii << index)) != 0x00));
                        index++;
                    }
                }
            }
        }
        #endregion
        #region 光油

        /// <summary>
        /// Same encoding as SpotColorMask, read from the varnish controls. The percentage comes
        /// from m_numAllpercent2, the colour rows from m_clbimage2, and the option bits from
        /// m_clbimage3Opt and then m_clbimage4Opt.
        /// </summary>
        public ushort SpotColorMaskVarnish
        {
            get
            {
                ushort result = 0;
                byte greyColor1 = (byte)(this.m_numAllpercent2.Value * 255 / 100);
                if (greyColor1 > 0 && greyColor1 < 255)
                    greyColor1++;
                if (this.m_cbkSpotColor2All.Checked)
                {
                    result = (ushort)(greyColor1 << 8);
                    result = result;
                }
                else if (this.m_cbkSpotColor2Rip.Checked)
                {
                    result = (ushort)(greyColor1 << 8);
                    result |= 1;
                }
                else if (this.m_cbkSpotColor2Image.Checked)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        ushort ii = 1;
                        if (this.m_Color2Index.ContainsKey(colorArray[i]))
                        {
                            if (m_clbimage2.GetItemChecked(m_Color2Index[colorArray[i]]))
                            {
                                result |= (ushort)(ii << 15 - i);
                            }
                        }
                    }
                    int index = 4;
                    for (int i = 0; i < this.m_clbimage3Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        if (this.m_clbimage3Opt.GetItemChecked(i))
                        {
                            result |= (ushort)(ii << index);
                        }
                        index++;
                    }
                    for (int i = 0; i < this.m_clbimage4Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        if (this.m_clbimage4Opt.GetItemChecked(i))
                        {
                            result |= (ushort)(ii << index);
                        }
                        index++;
                    }

                    result += 2;
                }
                return result;
            }
            // Mirror of the white ink setter, applied to the varnish controls.
            set
            {
                ushort mask = value;
                if ((mask & 0xF) < 0 || (mask & 0xF) > 2)
                {
                    mask = 0;
                }
                this.m_cbkSpotColor2All.Checked = (mask & 0xF) == 0;
                this.m_cbkSpotColor2Rip.Checked = (mask & 0xF) == 1;
                this.m_cbkSpotColor2Image.Checked = (mask & 0xF) == 2;

                if (this.m_cbkSpotColor2All.Checked || this.m_cbkSpotColor2Rip.Checked)
                {
                    UIPreference.SetValueAndClampWithMinMax(this.m_numAllpercent2, (mask >> 8) * 100 / 255);
                }

                if (this.m_cbkSpotColor2Image.Checked)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        ushort ii = 1;
                        if (this.m_Color2Index.ContainsKey(colorArray[i]))
                        {
                            this.m_clbimage2.SetItemChecked(m_Color2Index[colorArray[i]], ((mask & (ushort)(ii << 15 - i)) != 0x00));
                        }
                    }
                    int index = 4;
                    for (int i = 0; i < this.m_clbimage3Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        this.m_clbimage3Opt.SetItemChecked(i, ((mask & (ushort)(ii << index)) != 0x00));
                        index++;
                    }
                    for (int i = 0; i < this.m_clbimage4Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        this.m_clbimage4Opt.SetItemChecked(i, ((mask & (ushort)(ii << index)) != 0x00));
                        index++;
                    }
                }
            }
        } 
        #endregion
        #region 点色
        /// <summary>
        /// Same encoding again, for the spot colour controls: m_numAllpercent3, m_clbimage3, and
        /// option bits from m_clbimage5Opt and then m_clbimage6Opt. Its value is kept per slot in
        /// mode.SpotColorMask and is written by the spot handlers, not by Save.
        /// </summary>
        public ushort SpotColorMaskSpotColor
        {
            get
            {
                ushort result = 0;
                byte greyColor1 = (byte)(this.m_numAllpercent3.Value * 255 / 100);
                if (greyColor1 > 0 && greyColor1 < 255)
                    greyColor1++;
                if (this.m_cbkSpotColor3All.Checked)
                {
                    result = (ushort)(greyColor1 << 8);
                    result = result;
                }
                else if (this.m_cbkSpotColor3Rip.Checked)
                {
                    result = (ushort)(greyColor1 << 8);
                    result |= 1;
                }
                else if (this.m_cbkSpotColor3Image.Checked)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        ushort ii = 1;
                        if (this.m_Color2Index.ContainsKey(colorArray[i]))
                        {
                            if (m_clbimage3.GetItemChecked(m_Color2Index[colorArray[i]]))
                            {
                                result |= (ushort)(ii << 15 - i);
                            }
                        }
                    }
                    int index = 4;
                    for (int i = 0; i < this.m_clbimage5Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        if (this.m_clbimage5Opt.GetItemChecked(i))
                        {
                            result |= (ushort)(ii << index);
                        }
                        index++;
                    }
                    for (int i = 0; i < this.m_clbimage6Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        if (this.m_clbimage6Opt.GetItemChecked(i))
                        {
                            result |= (ushort)(ii << index);
                        }
                        index++;
                    }

                    result += 2;
                }
                return result;
            }
            // Every caller sets this while LoadDataDone is false. Otherwise the spot radio
            // handlers fired by the radio changes would store a partly decoded mask into the
            // selected slot.
            set
            {
                ushort mask = value;
                if ((mask & 0xF) < 0 || (mask & 0xF) > 2)
                {
                    mask = 0;
                }
                this.m_cbkSpotColor3All.Checked = (mask & 0xF) == 0;
                this.m_cbkSpotColor3Rip.Checked = (mask & 0xF) == 1;
                this.m_cbkSpotColor3Image.Checked = (mask & 0xF) == 2;

                if (this.m_cbkSpotColor3All.Checked || this.m_cbkSpotColor3Rip.Checked)
                {
                    UIPreference.SetValueAndClampWithMinMax(this.m_numAllpercent3, (mask >> 8) * 100 / 255);
                }

                if (this.m_cbkSpotColor3Image.Checked)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        ushort ii = 1;
                        if (this.m_Color2Index.ContainsKey(colorArray[i]))
                        {
                            this.m_clbimage3.SetItemChecked(m_Color2Index[colorArray[i]], ((mask & (ushort)(ii << 15 - i)) != 0x00));
                        }
                    }
                    int index = 4;
                    for (int i = 0; i < this.m_clbimage5Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        this.m_clbimage5Opt.SetItemChecked(i, ((mask & (ushort)(ii << index)) != 0x00));
                        index++;
                    }
                    for (int i = 0; i < this.m_clbimage6Opt.Items.Count; i++)
                    {
                        ushort ii = 1;
                        this.m_clbimage6Opt.SetItemChecked(i, ((mask & (ushort)(ii << index)) != 0x00));
                        index++;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Reads the layout's colour count and, for each position, the colour ID from
        /// CoreInterface, converted to its LayoutColorNameEnum name. The mask bits follow this
        /// order.
        /// </summary>
        public void GetColorInfo()
        {
            colorNum = CoreInterface.GetLayoutColorNum();
            colorArray = new string[colorNum];
            for (int i = 0; i < colorNum; i++)
            {
                colorArray[i] = GetColorName(CoreInterface.GetLayoutColorID(i));
            }
        }
        /// <summary>
        /// Enum.GetName returns null for an ID that has no member in LayoutColorNameEnum.
        /// </summary>
        private string GetColorName(int colorIdx)
        {
            string colorname = "";
            colorname = Enum.GetName(typeof(LayoutColorNameEnum), colorIdx);
            return colorname;
        }
        /// <summary>
        /// Builds the pick lists from colorArray. Names containing W or V are skipped. The exact
        /// names Y, M, C and K are added once to all three colour lists and indexed in
        /// m_Color2Index. Any other name becomes a spot slot row, up to four, matching the four
        /// slots copied elsewhere. Each option list then gets a single row.
        /// </summary>
        public void InitWhiteInkSetting(SPrinterProperty sp)
        {
            this.m_numAllpercent1.Minimum = 0;
            this.m_numAllpercent1.Maximum = 100;
            this.m_numAllpercent2.Minimum = 0;
            this.m_numAllpercent2.Maximum = 100;
            this.m_numAllpercent3.Minimum = 0;
            this.m_numAllpercent3.Maximum = 100;

            m_clbimage1.Items.Clear();
            m_clbimage2.Items.Clear();
            m_clbimage3.Items.Clear();
            m_Color2Index.Clear();

            for (int i = 0; i < colorNum; i++)
            {
                string colorName = colorArray[i];
                if (colorName.IndexOf("W") >= 0 || colorName.IndexOf("V") >= 0)
                {
                    continue;
                }
                if (colorName == "Y" || colorName == "M" || colorName == "C" || colorName == "K")
                {
                    if (!this.m_clbimage1.Items.Contains(colorName))
                    {
                        int index = this.m_clbimage1.Items.Add(colorName);
                        m_clbimage2.Items.Add(colorName);
                        m_clbimage3.Items.Add(colorName);
                        this.m_Color2Index.Add(colorName, index);
                    }
                }
                else
                {
                    if (checkedListBox_SpotColour.Items.Count < 4)
                    {
                        checkedListBox_SpotColour.Items.Add(colorName);
                    }
                }
            }
            // Highlights the first slot row so the spot handlers have a slot to write to.
            if (checkedListBox_SpotColour.Items.Count > 0)
            {
                checkedListBox_SpotColour.SelectedIndex = 0;
            }

            m_clbimage1Opt.Items.AddRange(new object[] { ResString.GetResString("WhiteInkOptionNOT") });
            m_clbimage3Opt.Items.AddRange(new object[] { ResString.GetResString("WhiteInkOptionNOT") });
            m_clbimage5Opt.Items.AddRange(new object[] { ResString.GetResString("WhiteInkOptionNOT") });
            m_clbimage2Opt.Items.AddRange(new object[] { ResString.GetResString("WhiteInkOptionIntersect") });
            m_clbimage4Opt.Items.AddRange(new object[] { ResString.GetResString("WhiteInkOptionIntersect") });
            m_clbimage6Opt.Items.AddRange(new object[] { ResString.GetResString("WhiteInkOptionIntersect") });
        }
        /// <summary>
        /// Shared by the All and Rip radios of the white section. When either is checked, the
        /// percentage control is enabled and every colour row is unchecked, since those rows only
        /// count in Image mode. When neither is checked (Image mode), the percentage is set back to
        /// 100 within the control's limits.
        /// </summary>
        private void m_cbkSpotColor1All_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = this.m_cbkSpotColor1All.Checked || this.m_cbkSpotColor1Rip.Checked;
            this.m_numAllpercent1.Enabled = enable;
            if (enable)
            {
                for (int i = 0; i < m_clbimage1.Items.Count; i++)
                {
                    m_clbimage1.SetItemChecked(i, false);
                }
            }
            if (!enable)
                UIPreference.SetValueAndClampWithMinMax(this.m_numAllpercent1, 100);
        }

        /// <summary>
        /// Enables the colour rows only in Image mode. The first option list needs at least one
        /// colour checked and the second needs at least two.
        /// </summary>
        private void m_cbkSpotColor1Image_CheckedChanged(object sender, EventArgs e)
        {
            this.m_numAllpercent1.Enabled = this.m_cbkSpotColor1All.Checked || this.m_cbkSpotColor1Rip.Checked;
            if (!this.m_numAllpercent1.Enabled)
            {
                this.m_numAllpercent1.Value = 100;
            }
            this.m_clbimage1.Enabled = this.m_cbkSpotColor1Image.Checked;
            this.m_clbimage1Opt.Enabled = m_clbimage1.CheckedItems.Count > 0 && this.m_cbkSpotColor1Image.Checked;
            this.m_clbimage2Opt.Enabled = m_clbimage1.CheckedItems.Count > 1 && this.m_cbkSpotColor1Image.Checked;
        }

        /// <summary>
        /// ItemCheck runs before the check state changes, so CheckedItems.Count still holds the old
        /// count and the new state comes from e.NewValue. The first option list stays enabled if
        /// this row is being checked or more than one row was checked before. The second needs two
        /// rows after the change: an old count of 1 or more when checking, or more than 2 when
        /// unchecking. For example, with two rows checked, unchecking one fails 2 &gt; 2, so the
        /// second option list is disabled and cleared.
        /// </summary>
        private void m_clbimage1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.m_clbimage1Opt.Enabled = e.NewValue == CheckState.Checked || m_clbimage1.CheckedItems.Count > 1;
            if (!this.m_clbimage1Opt.Enabled)
            {
                for (int i = 0; i < m_clbimage1Opt.Items.Count; i++)
                {
                    m_clbimage1Opt.SetItemChecked(i, false);
                }
            }
            this.m_clbimage2Opt.Enabled = e.NewValue == CheckState.Checked ? m_clbimage1.CheckedItems.Count >= 1 : m_clbimage1.CheckedItems.Count > 2;
            if (!this.m_clbimage2Opt.Enabled)
            {
                for (int i = 0; i < m_clbimage2Opt.Items.Count; i++)
                {
                    m_clbimage2Opt.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Varnish counterpart of m_cbkSpotColor1All_CheckedChanged, shared by its All and Rip
        /// radios.
        /// </summary>
        private void m_cbkSpotColor2All_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = this.m_cbkSpotColor2All.Checked || this.m_cbkSpotColor2Rip.Checked;
            this.m_numAllpercent2.Enabled = enable;
            if (enable)
            {
                for (int i = 0; i < m_clbimage2.Items.Count; i++)
                {
                    m_clbimage2.SetItemChecked(i, false);
                }
            }
            if (!enable)
                UIPreference.SetValueAndClampWithMinMax(this.m_numAllpercent2, 100);
        }

        /// <summary>
        /// Varnish counterpart of m_cbkSpotColor1Image_CheckedChanged.
        /// </summary>
        private void m_cbkSpotColor2Image_CheckedChanged(object sender, EventArgs e)
        {
            this.m_numAllpercent2.Enabled = this.m_cbkSpotColor2All.Checked || this.m_cbkSpotColor2Rip.Checked;
            if (!this.m_numAllpercent2.Enabled)
            {
                this.m_numAllpercent2.Value = 100;
            }

            this.m_clbimage2.Enabled = this.m_cbkSpotColor2Image.Checked;
            this.m_clbimage3Opt.Enabled = m_clbimage2.CheckedItems.Count > 0 && this.m_cbkSpotColor2Image.Checked;
            this.m_clbimage4Opt.Enabled = m_clbimage2.CheckedItems.Count > 1 && this.m_cbkSpotColor2Image.Checked;
        }

        /// <summary>
        /// Varnish counterpart of m_clbimage1_ItemCheck, using the same old-count rules.
        /// </summary>
        private void m_clbimage2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.m_clbimage3Opt.Enabled = e.NewValue == CheckState.Checked || m_clbimage2.CheckedItems.Count > 1;
            if (!this.m_clbimage3Opt.Enabled)
            {
                for (int i = 0; i < m_clbimage3Opt.Items.Count; i++)
                {
                    m_clbimage3Opt.SetItemChecked(i, false);
                }
            }
            this.m_clbimage4Opt.Enabled = e.NewValue == CheckState.Checked ? m_clbimage2.CheckedItems.Count >= 1 : m_clbimage2.CheckedItems.Count > 2;
            if (!this.m_clbimage4Opt.Enabled)
            {
                for (int i = 0; i < m_clbimage4Opt.Items.Count; i++)
                {
                    m_clbimage4Opt.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Works like the white handler. After loading is done, it also stores the spot mask into
        /// the highlighted slot of the selected mode, so switching a slot between All and Rip takes
        /// effect without Save.
        /// </summary>
        private void m_cbkSpotColor3All_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = this.m_cbkSpotColor3All.Checked || this.m_cbkSpotColor3Rip.Checked;
            this.m_numAllpercent3.Enabled = enable;
            if (enable)
            {
                for (int i = 0; i < m_clbimage3.Items.Count; i++)
                {
                    m_clbimage3.SetItemChecked(i, false);
                }
            }
            if (!enable)
                UIPreference.SetValueAndClampWithMinMax(this.m_numAllpercent3, 100);

            if (!LoadDataDone)
                return;
            if (checkedListBox_SpotColour.SelectedIndex >= 0)
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    mode.SpotColorMask[checkedListBox_SpotColour.SelectedIndex] = this.SpotColorMaskSpotColor;
                }
            }
        }

        /// <summary>
        /// Works like the white Image handler, and also stores the mask into the highlighted slot
        /// once loading is done.
        /// </summary>
        private void m_cbkSpotColor3Image_CheckedChanged(object sender, EventArgs e)
        {
            this.m_numAllpercent3.Enabled = this.m_cbkSpotColor3All.Checked || this.m_cbkSpotColor3Rip.Checked;
            if (!this.m_numAllpercent3.Enabled)
            {
                this.m_numAllpercent3.Value = 100;
            }
            this.m_clbimage3.Enabled = this.m_cbkSpotColor3Image.Checked;
            this.m_clbimage5Opt.Enabled = m_clbimage3.CheckedItems.Count > 0 && this.m_cbkSpotColor3Image.Checked;
            this.m_clbimage6Opt.Enabled = m_clbimage3.CheckedItems.Count > 1 && this.m_cbkSpotColor3Image.Checked;

            if (!LoadDataDone)
                return;
            if (checkedListBox_SpotColour.SelectedIndex >= 0)
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    mode.SpotColorMask[checkedListBox_SpotColour.SelectedIndex] = this.SpotColorMaskSpotColor;
                }
            }
        }

        /// <summary>
        /// Spot counterpart of m_clbimage1_ItemCheck. It does not touch the mode; m_clbimage3_Leave
        /// commits the rows.
        /// </summary>
        private void m_clbimage3_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.m_clbimage5Opt.Enabled = e.NewValue == CheckState.Checked || m_clbimage3.CheckedItems.Count > 1;
            if (!this.m_clbimage5Opt.Enabled)
            {
                for (int i = 0; i < m_clbimage5Opt.Items.Count; i++)
                {
                    m_clbimage5Opt.SetItemChecked(i, false);
                }
            }
            this.m_clbimage6Opt.Enabled = e.NewValue == CheckState.Checked ? m_clbimage3.CheckedItems.Count >= 1 : m_clbimage3.CheckedItems.Count > 2;
            if (!this.m_clbimage6Opt.Enabled)
            {
                for (int i = 0; i < m_clbimage6Opt.Items.Count; i++)
                {
                    m_clbimage6Opt.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Moves the selected mode one place up by removing it and inserting it at index - 1, then
        /// rebinds and reselects it. The first row is left where it is.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (this.m_listBoxLayerSettings.SelectedItems.Count > 0)
            {
                int index = this.m_listBoxLayerSettings.SelectedIndex;

                if (index > 0)
                {
                    MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;

                    this.m_LayerSettings.Items.Remove(mode);
                    index--;
                    this.m_LayerSettings.Items.Insert(index, mode);

                    Bind();
                    this.m_listBoxLayerSettings.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Moves the selected mode one place down the same way. The last row is left where it is.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (this.m_listBoxLayerSettings.SelectedItems.Count > 0)
            {
                int index = this.m_listBoxLayerSettings.SelectedIndex;

                if (index < this.m_listBoxLayerSettings.Items.Count - 1)
                {
                    MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;

                    this.m_LayerSettings.Items.Remove(mode);
                    index++;
                    this.m_LayerSettings.Items.Insert(index, mode);

                    Bind();
                    this.m_listBoxLayerSettings.SelectedIndex = index;
                }
            }
        }

        private void rbtnGreyAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The grey radios and percentages are enabled only while grey ink is ticked. Save still
        /// reads them when it is not.
        /// </summary>
        private void cbxUsedGrey_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxUsedGrey.Checked)
            {
                this.rbtnGreyAll.Enabled = true;
                this.rbtnGreyRIP.Enabled = true;
                this.m_numGreyMark1.Enabled = true;
                this.m_numGreyMark2.Enabled = true;
            }
            else
            {
                this.rbtnGreyAll.Enabled = false;
                this.rbtnGreyRIP.Enabled = false;
                this.m_numGreyMark1.Enabled = false;
                this.m_numGreyMark2.Enabled = false;
            }
        }
        /// <summary>
        /// Loads the layout list from LayoutSettingList.xml and lists the names in the combo box in
        /// the same order, so a combo index is also an index into m_LayoutSettingList.Items. Save
        /// and btnOverSetting_Click rely on that. If the file is missing, the combo stays empty and
        /// Save refuses to run. A parse error is shown as a message.
        /// </summary>
        private void LoadLayoutData()
        {
            try
            {
                string fp = Path.Combine(System.Windows.Forms.Application.StartupPath, "LayoutSettingList.xml");
                if (File.Exists(fp))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(fp);

                    this.m_LayoutSettingList = (LayoutSettingClassList)PubFunc.SystemConvertFromXml(doc.InnerXml, typeof(LayoutSettingClassList));

                    this.comboBoxLayout.Items.Clear();
                    foreach (LayoutSettingClass item in m_LayoutSettingList.Items)
                    {
                        this.comboBoxLayout.Items.Add(item.Name);
                    }
                    if (this.comboBoxLayout.Items.Count > 0)
                    {
                        this.comboBoxLayout.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to load layout data:" + ex.Message);
            }
        }

        /// <summary>
        /// Names the caller reports as in use. Such modes cannot be removed, and saving them asks
        /// before recording a change.
        /// </summary>
        private List<string> m_UsedConfigList = new List<string>();
        /// <summary>
        /// Names of in-use modes the user agreed to change. The list grows during the dialog and is
        /// read back by the caller.
        /// </summary>
        private List<string> m_ChangeConfigList = new List<string>();
        /// <summary>
        /// Returns the same collection the form edits, not a copy.
        /// </summary>
        public MultiLayerModes Modes
        {
            get { return this.m_LayerSettings; }
        }
        /// <summary>
        /// Replaces the in-use list outright; the caller should set it before the user removes or
        /// saves modes.
        /// </summary>
        public List<string> UsedConfigList
        {
            set
            {
                m_UsedConfigList = value;
            }
        }

        public List<string> ChangeConfigList
        {
            get
            {
                return m_ChangeConfigList;
            }
        }
        /// <summary>
        /// Stays empty until LoadLayoutData reads the layout file.
        /// </summary>
        private LayoutSettingClassList m_LayoutSettingList = new LayoutSettingClassList();

        /// <summary>
        /// Opens OverPrintSetting with the mode's current overprint setting and the layout chosen
        /// in the combo. On OK, both the layout and the returned overprint setting are stored in
        /// the mode, so this also commits the combo choice without Save.
        /// </summary>
        private void btnOverSetting_Click(object sender, EventArgs e)
        {
            OverPrintSetting setting = new OverPrintSetting();

            try
            {
                if (this.comboBoxLayout.SelectedIndex < 0)
                {
                    return;
                }

                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    setting.OverSetting = mode.OverPrint;

                    setting.layoutSettingClass = m_LayoutSettingList.Items[comboBoxLayout.SelectedIndex];
                    if (DialogResult.OK == setting.ShowDialog())
                    {
                        mode.LayoutSettingClass = m_LayoutSettingList.Items[comboBoxLayout.SelectedIndex];
                        mode.OverPrint = setting.OverSetting;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hides the overprint controls and the grey section when Misc reports no support. Save
        /// also skips the grey values in that case.
        /// </summary>
        private void JobConfigModes_Load(object sender, EventArgs e)
        {
            if(!Misc.IsSupportOverPrint)
            {
                this.lblOverSetting.Visible = false;
                this.btnOverSetting.Visible = false;
            }
            if (!Misc.IsSupportGray)
            {
                this.groupBoxGrey.Visible = false;
            }
        }
        /// <summary>
        /// Enables or disables the spot colour radios and slot list. Disabling unchecks every slot
        /// row; after loading, those ItemCheck events reset each of the mode's slots to ID 0 and
        /// mask 0xff00. The two spot radio handlers then run to resync the percentage and list
        /// states.
        /// </summary>
        private void cbxSpotColorEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSpotColorEnable.Checked)
            {
                m_cbkSpotColor3All.Enabled = true;
                m_cbkSpotColor3Rip.Enabled = true;
                m_cbkSpotColor3Image.Enabled = true;
                checkedListBox_SpotColour.Enabled = true;

            }
            else
            {
                m_cbkSpotColor3All.Enabled = false;
                m_cbkSpotColor3Rip.Enabled = false;
                m_cbkSpotColor3Image.Enabled = false;
                checkedListBox_SpotColour.Enabled = false;
            }
            if (!checkedListBox_SpotColour.Enabled)
            {
                for (int i = 0; i < checkedListBox_SpotColour.Items.Count; i++)
                {
                    checkedListBox_SpotColour.SetItemChecked(i, false);
                }
            }
            m_cbkSpotColor3All_CheckedChanged(null, null);
            m_cbkSpotColor3Image_CheckedChanged(null, null);
        }

        /// <summary>
        /// Stores the spot mask into the highlighted slot whenever the percentage changes after
        /// loading.
        /// </summary>
        private void m_numAllpercent3_ValueChanged(object sender, EventArgs e)
        {
            if (!LoadDataDone)
                return;
            if (checkedListBox_SpotColour.SelectedIndex >= 0)
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    mode.SpotColorMask[checkedListBox_SpotColour.SelectedIndex] = this.SpotColorMaskSpotColor;
                }
            }
        }

        /// <summary>
        /// Wired to Leave on m_clbimage3 and on both spot option lists. Their ItemCheck handler
        /// never writes the mode, so Image mode colour and option choices reach the highlighted
        /// slot when focus leaves these lists.
        /// </summary>
        private void m_clbimage3_Leave(object sender, EventArgs e)
        {
            if (!LoadDataDone)
                return;
            if (checkedListBox_SpotColour.SelectedIndex >= 0)
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    mode.SpotColorMask[checkedListBox_SpotColour.SelectedIndex] = this.SpotColorMaskSpotColor;
                }
            }
        }

        /// <summary>
        /// Highlighting another slot row shows that slot's stored mask in the spot controls.
        /// LoadDataDone is cleared around the setter so its radio changes cannot write a partly
        /// decoded mask into this same slot.
        /// </summary>
        private void checkedListBox_SpotColour_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LoadDataDone)
                return;
            if (checkedListBox_SpotColour.SelectedIndex >= 0)
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    LoadDataDone = false;
                    this.SpotColorMaskSpotColor = mode.SpotColorMask[checkedListBox_SpotColour.SelectedIndex];
                    LoadDataDone = true;
                }
            }
        }

        /// <summary>
        /// Checking a row stores, at position e.Index, a colour ID parsed from the highlighted
        /// row's text into LayoutColorNameEnum, together with the current spot mask. Unchecking
        /// resets that position to ID 0 and mask 0xff00 (All, 100%). A highlighted row is required
        /// because the ID comes from SelectedItem.
        /// </summary>
        private void checkedListBox_SpotColour_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!LoadDataDone)
                return;
            if (checkedListBox_SpotColour.SelectedIndex >= 0)
            {
                MultiLayerMode mode = (MultiLayerMode)this.m_listBoxLayerSettings.SelectedItem;
                if (mode != null)
                {
                    int index = e.Index;
                    if (e.NewValue == CheckState.Checked)
                    {
                        mode.SpotColorID[index] = (byte)(LayoutColorNameEnum)Enum.Parse(typeof(LayoutColorNameEnum), this.checkedListBox_SpotColour.SelectedItem.ToString());
                        mode.SpotColorMask[index] = this.SpotColorMaskSpotColor;
                    }
                    else
                    {
                        mode.SpotColorID[index] = 0;
                        mode.SpotColorMask[index] = 0xff00;
                    }
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, with sizes and texts taken from the form's resources. In the wiring,
        /// each Rip radio shares its section's All handler. Only m_numAllpercent3 has a
        /// ValueChanged handler. m_clbimage3 and both spot option lists share m_clbimage3_Leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobConfigModes));
            this.m_listBoxLayerSettings = new System.Windows.Forms.ListBox();
            this.m_PropertyGridStep = new System.Windows.Forms.PropertyGrid();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_buttonRemoveMode = new System.Windows.Forms.Button();
            this.m_buttonAddMode = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.m_buttonExport = new System.Windows.Forms.Button();
            this.m_buttonImport = new System.Windows.Forms.Button();
            this.m_buttonCopyAs = new System.Windows.Forms.Button();
            this.groupBoxWhite = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_clbimage1 = new System.Windows.Forms.CheckedListBox();
            this.m_clbimage1Opt = new System.Windows.Forms.CheckedListBox();
            this.m_clbimage2Opt = new System.Windows.Forms.CheckedListBox();
            this.m_cbkSpotColor1Image = new System.Windows.Forms.RadioButton();
            this.m_cbkSpotColor1Rip = new System.Windows.Forms.RadioButton();
            this.m_numAllpercent1 = new System.Windows.Forms.NumericUpDown();
            this.m_cbkSpotColor1All = new System.Windows.Forms.RadioButton();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnOverSetting = new System.Windows.Forms.Button();
            this.lblOverSetting = new System.Windows.Forms.Label();
            this.comboBoxLayout = new System.Windows.Forms.ComboBox();
            this.lblLayout = new System.Windows.Forms.Label();
            this.groupBoxGrey = new System.Windows.Forms.GroupBox();
            this.lblGreyMark2 = new System.Windows.Forms.Label();
            this.lblGreyMark1 = new System.Windows.Forms.Label();
            this.cbxUsedGrey = new System.Windows.Forms.CheckBox();
            this.m_numGreyMark2 = new System.Windows.Forms.NumericUpDown();
            this.rbtnGreyRIP = new System.Windows.Forms.RadioButton();
            this.m_numGreyMark1 = new System.Windows.Forms.NumericUpDown();
            this.rbtnGreyAll = new System.Windows.Forms.RadioButton();
            this.groupBoxSpotColor = new System.Windows.Forms.GroupBox();
            this.checkedListBox_SpotColour = new System.Windows.Forms.CheckedListBox();
            this.cbxSpotColorEnable = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_clbimage3 = new System.Windows.Forms.CheckedListBox();
            this.m_clbimage5Opt = new System.Windows.Forms.CheckedListBox();
            this.m_clbimage6Opt = new System.Windows.Forms.CheckedListBox();
            this.m_cbkSpotColor3Image = new System.Windows.Forms.RadioButton();
            this.m_cbkSpotColor3Rip = new System.Windows.Forms.RadioButton();
            this.m_numAllpercent3 = new System.Windows.Forms.NumericUpDown();
            this.m_cbkSpotColor3All = new System.Windows.Forms.RadioButton();
            this.groupBoxVarnish = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_clbimage2 = new System.Windows.Forms.CheckedListBox();
            this.m_clbimage3Opt = new System.Windows.Forms.CheckedListBox();
            this.m_clbimage4Opt = new System.Windows.Forms.CheckedListBox();
            this.m_cbkSpotColor2Image = new System.Windows.Forms.RadioButton();
            this.m_cbkSpotColor2Rip = new System.Windows.Forms.RadioButton();
            this.m_numAllpercent2 = new System.Windows.Forms.NumericUpDown();
            this.m_cbkSpotColor2All = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxWhite.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numAllpercent1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBoxGrey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numGreyMark2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numGreyMark1)).BeginInit();
            this.groupBoxSpotColor.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numAllpercent3)).BeginInit();
            this.groupBoxVarnish.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numAllpercent2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listBoxLayerSettings
            // 
            resources.ApplyResources(this.m_listBoxLayerSettings, "m_listBoxLayerSettings");
            this.m_listBoxLayerSettings.FormattingEnabled = true;
            this.m_listBoxLayerSettings.Name = "m_listBoxLayerSettings";
            this.m_listBoxLayerSettings.SelectedIndexChanged += new System.EventHandler(this.m_listBoxLayerSettings_SelectedIndexChanged);
            // 
            // m_PropertyGridStep
            // 
            resources.ApplyResources(this.m_PropertyGridStep, "m_PropertyGridStep");
            this.m_PropertyGridStep.Name = "m_PropertyGridStep";
            this.m_PropertyGridStep.ToolbarVisible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_listBoxLayerSettings);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_PropertyGridStep);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // m_buttonRemoveMode
            // 
            resources.ApplyResources(this.m_buttonRemoveMode, "m_buttonRemoveMode");
            this.m_buttonRemoveMode.Name = "m_buttonRemoveMode";
            this.m_buttonRemoveMode.UseVisualStyleBackColor = true;
            this.m_buttonRemoveMode.Click += new System.EventHandler(this.m_buttonRemoveMode_Click);
            // 
            // m_buttonAddMode
            // 
            resources.ApplyResources(this.m_buttonAddMode, "m_buttonAddMode");
            this.m_buttonAddMode.Name = "m_buttonAddMode";
            this.m_buttonAddMode.UseVisualStyleBackColor = true;
            this.m_buttonAddMode.Click += new System.EventHandler(this.m_buttonAddMode_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_buttonSave);
            this.groupBox4.Controls.Add(this.m_buttonExport);
            this.groupBox4.Controls.Add(this.m_buttonImport);
            this.groupBox4.Controls.Add(this.m_buttonCopyAs);
            this.groupBox4.Controls.Add(this.m_buttonAddMode);
            this.groupBox4.Controls.Add(this.m_buttonRemoveMode);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // m_buttonSave
            // 
            resources.ApplyResources(this.m_buttonSave, "m_buttonSave");
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_buttonExport
            // 
            resources.ApplyResources(this.m_buttonExport, "m_buttonExport");
            this.m_buttonExport.Name = "m_buttonExport";
            this.m_buttonExport.UseVisualStyleBackColor = true;
            this.m_buttonExport.Click += new System.EventHandler(this.m_buttonExport_Click);
            // 
            // m_buttonImport
            // 
            resources.ApplyResources(this.m_buttonImport, "m_buttonImport");
            this.m_buttonImport.Name = "m_buttonImport";
            this.m_buttonImport.UseVisualStyleBackColor = true;
            this.m_buttonImport.Click += new System.EventHandler(this.m_buttonImport_Click);
            // 
            // m_buttonCopyAs
            // 
            resources.ApplyResources(this.m_buttonCopyAs, "m_buttonCopyAs");
            this.m_buttonCopyAs.Name = "m_buttonCopyAs";
            this.m_buttonCopyAs.UseVisualStyleBackColor = true;
            this.m_buttonCopyAs.Click += new System.EventHandler(this.m_buttonCopyAs_Click);
            // 
            // groupBoxWhite
            // 
            this.groupBoxWhite.Controls.Add(this.panel1);
            this.groupBoxWhite.Controls.Add(this.m_cbkSpotColor1Image);
            this.groupBoxWhite.Controls.Add(this.m_cbkSpotColor1Rip);
            this.groupBoxWhite.Controls.Add(this.m_numAllpercent1);
            this.groupBoxWhite.Controls.Add(this.m_cbkSpotColor1All);
            resources.ApplyResources(this.groupBoxWhite, "groupBoxWhite");
            this.groupBoxWhite.Name = "groupBoxWhite";
            this.groupBoxWhite.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_clbimage1);
            this.panel1.Controls.Add(this.m_clbimage1Opt);
            this.panel1.Controls.Add(this.m_clbimage2Opt);
            this.panel1.Name = "panel1";
            // 
            // m_clbimage1
            // 
            this.m_clbimage1.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage1, "m_clbimage1");
            this.m_clbimage1.Name = "m_clbimage1";
            this.m_clbimage1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_clbimage1_ItemCheck);
            // 
            // m_clbimage1Opt
            // 
            this.m_clbimage1Opt.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage1Opt, "m_clbimage1Opt");
            this.m_clbimage1Opt.Name = "m_clbimage1Opt";
            // 
            // m_clbimage2Opt
            // 
            this.m_clbimage2Opt.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage2Opt, "m_clbimage2Opt");
            this.m_clbimage2Opt.Name = "m_clbimage2Opt";
            // 
            // m_cbkSpotColor1Image
            // 
            this.m_cbkSpotColor1Image.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor1Image, "m_cbkSpotColor1Image");
            this.m_cbkSpotColor1Image.Name = "m_cbkSpotColor1Image";
            this.m_cbkSpotColor1Image.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor1Image.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor1Image_CheckedChanged);
            // 
            // m_cbkSpotColor1Rip
            // 
            this.m_cbkSpotColor1Rip.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor1Rip, "m_cbkSpotColor1Rip");
            this.m_cbkSpotColor1Rip.Name = "m_cbkSpotColor1Rip";
            this.m_cbkSpotColor1Rip.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor1Rip.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor1All_CheckedChanged);
            // 
            // m_numAllpercent1
            // 
            resources.ApplyResources(this.m_numAllpercent1, "m_numAllpercent1");
            this.m_numAllpercent1.Name = "m_numAllpercent1";
            // 
            // m_cbkSpotColor1All
            // 
            this.m_cbkSpotColor1All.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor1All, "m_cbkSpotColor1All");
            this.m_cbkSpotColor1All.Name = "m_cbkSpotColor1All";
            this.m_cbkSpotColor1All.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor1All.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor1All_CheckedChanged);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnOverSetting);
            this.groupBox5.Controls.Add(this.lblOverSetting);
            this.groupBox5.Controls.Add(this.comboBoxLayout);
            this.groupBox5.Controls.Add(this.lblLayout);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // btnOverSetting
            // 
            resources.ApplyResources(this.btnOverSetting, "btnOverSetting");
            this.btnOverSetting.Name = "btnOverSetting";
            this.btnOverSetting.UseVisualStyleBackColor = true;
            this.btnOverSetting.Click += new System.EventHandler(this.btnOverSetting_Click);
            // 
            // lblOverSetting
            // 
            resources.ApplyResources(this.lblOverSetting, "lblOverSetting");
            this.lblOverSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblOverSetting.Name = "lblOverSetting";
            // 
            // comboBoxLayout
            // 
            this.comboBoxLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayout.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLayout, "comboBoxLayout");
            this.comboBoxLayout.Name = "comboBoxLayout";
            // 
            // lblLayout
            // 
            resources.ApplyResources(this.lblLayout, "lblLayout");
            this.lblLayout.BackColor = System.Drawing.Color.Transparent;
            this.lblLayout.Name = "lblLayout";
            // 
            // groupBoxGrey
            // 
            this.groupBoxGrey.Controls.Add(this.lblGreyMark2);
            this.groupBoxGrey.Controls.Add(this.lblGreyMark1);
            this.groupBoxGrey.Controls.Add(this.cbxUsedGrey);
            this.groupBoxGrey.Controls.Add(this.m_numGreyMark2);
            this.groupBoxGrey.Controls.Add(this.rbtnGreyRIP);
            this.groupBoxGrey.Controls.Add(this.m_numGreyMark1);
            this.groupBoxGrey.Controls.Add(this.rbtnGreyAll);
            resources.ApplyResources(this.groupBoxGrey, "groupBoxGrey");
            this.groupBoxGrey.Name = "groupBoxGrey";
            this.groupBoxGrey.TabStop = false;
            // 
            // lblGreyMark2
            // 
            resources.ApplyResources(this.lblGreyMark2, "lblGreyMark2");
            this.lblGreyMark2.Name = "lblGreyMark2";
            // 
            // lblGreyMark1
            // 
            resources.ApplyResources(this.lblGreyMark1, "lblGreyMark1");
            this.lblGreyMark1.Name = "lblGreyMark1";
            // 
            // cbxUsedGrey
            // 
            resources.ApplyResources(this.cbxUsedGrey, "cbxUsedGrey");
            this.cbxUsedGrey.Name = "cbxUsedGrey";
            this.cbxUsedGrey.UseVisualStyleBackColor = true;
            this.cbxUsedGrey.CheckedChanged += new System.EventHandler(this.cbxUsedGrey_CheckedChanged);
            // 
            // m_numGreyMark2
            // 
            resources.ApplyResources(this.m_numGreyMark2, "m_numGreyMark2");
            this.m_numGreyMark2.Name = "m_numGreyMark2";
            // 
            // rbtnGreyRIP
            // 
            this.rbtnGreyRIP.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.rbtnGreyRIP, "rbtnGreyRIP");
            this.rbtnGreyRIP.Name = "rbtnGreyRIP";
            this.rbtnGreyRIP.UseVisualStyleBackColor = false;
            this.rbtnGreyRIP.CheckedChanged += new System.EventHandler(this.rbtnGreyAll_CheckedChanged);
            // 
            // m_numGreyMark1
            // 
            resources.ApplyResources(this.m_numGreyMark1, "m_numGreyMark1");
            this.m_numGreyMark1.Name = "m_numGreyMark1";
            // 
            // rbtnGreyAll
            // 
            this.rbtnGreyAll.BackColor = System.Drawing.Color.Transparent;
            this.rbtnGreyAll.Checked = true;
            resources.ApplyResources(this.rbtnGreyAll, "rbtnGreyAll");
            this.rbtnGreyAll.Name = "rbtnGreyAll";
            this.rbtnGreyAll.TabStop = true;
            this.rbtnGreyAll.UseVisualStyleBackColor = false;
            this.rbtnGreyAll.CheckedChanged += new System.EventHandler(this.rbtnGreyAll_CheckedChanged);
            // 
            // groupBoxSpotColor
            // 
            this.groupBoxSpotColor.Controls.Add(this.checkedListBox_SpotColour);
            this.groupBoxSpotColor.Controls.Add(this.cbxSpotColorEnable);
            this.groupBoxSpotColor.Controls.Add(this.panel2);
            this.groupBoxSpotColor.Controls.Add(this.m_cbkSpotColor3Image);
            this.groupBoxSpotColor.Controls.Add(this.m_cbkSpotColor3Rip);
            this.groupBoxSpotColor.Controls.Add(this.m_numAllpercent3);
            this.groupBoxSpotColor.Controls.Add(this.m_cbkSpotColor3All);
            resources.ApplyResources(this.groupBoxSpotColor, "groupBoxSpotColor");
            this.groupBoxSpotColor.Name = "groupBoxSpotColor";
            this.groupBoxSpotColor.TabStop = false;
            // 
            // checkedListBox_SpotColour
            // 
            this.checkedListBox_SpotColour.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBox_SpotColour, "checkedListBox_SpotColour");
            this.checkedListBox_SpotColour.Name = "checkedListBox_SpotColour";
            this.checkedListBox_SpotColour.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_SpotColour_ItemCheck);
            this.checkedListBox_SpotColour.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_SpotColour_SelectedIndexChanged);
            // 
            // cbxSpotColorEnable
            // 
            resources.ApplyResources(this.cbxSpotColorEnable, "cbxSpotColorEnable");
            this.cbxSpotColorEnable.Name = "cbxSpotColorEnable";
            this.cbxSpotColorEnable.UseVisualStyleBackColor = true;
            this.cbxSpotColorEnable.CheckedChanged += new System.EventHandler(this.cbxSpotColorEnable_CheckedChanged);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.m_clbimage3);
            this.panel2.Controls.Add(this.m_clbimage5Opt);
            this.panel2.Controls.Add(this.m_clbimage6Opt);
            this.panel2.Name = "panel2";
            // 
            // m_clbimage3
            // 
            this.m_clbimage3.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage3, "m_clbimage3");
            this.m_clbimage3.Name = "m_clbimage3";
            this.m_clbimage3.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_clbimage3_ItemCheck);
            this.m_clbimage3.Leave += new System.EventHandler(this.m_clbimage3_Leave);
            // 
            // m_clbimage5Opt
            // 
            this.m_clbimage5Opt.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage5Opt, "m_clbimage5Opt");
            this.m_clbimage5Opt.Name = "m_clbimage5Opt";
            this.m_clbimage5Opt.Leave += new System.EventHandler(this.m_clbimage3_Leave);
            // 
            // m_clbimage6Opt
            // 
            this.m_clbimage6Opt.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage6Opt, "m_clbimage6Opt");
            this.m_clbimage6Opt.Name = "m_clbimage6Opt";
            this.m_clbimage6Opt.Leave += new System.EventHandler(this.m_clbimage3_Leave);
            // 
            // m_cbkSpotColor3Image
            // 
            this.m_cbkSpotColor3Image.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor3Image, "m_cbkSpotColor3Image");
            this.m_cbkSpotColor3Image.Name = "m_cbkSpotColor3Image";
            this.m_cbkSpotColor3Image.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor3Image.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor3Image_CheckedChanged);
            // 
            // m_cbkSpotColor3Rip
            // 
            this.m_cbkSpotColor3Rip.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor3Rip, "m_cbkSpotColor3Rip");
            this.m_cbkSpotColor3Rip.Name = "m_cbkSpotColor3Rip";
            this.m_cbkSpotColor3Rip.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor3Rip.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor3All_CheckedChanged);
            // 
            // m_numAllpercent3
            // 
            resources.ApplyResources(this.m_numAllpercent3, "m_numAllpercent3");
            this.m_numAllpercent3.Name = "m_numAllpercent3";
            this.m_numAllpercent3.ValueChanged += new System.EventHandler(this.m_numAllpercent3_ValueChanged);
            // 
            // m_cbkSpotColor3All
            // 
            this.m_cbkSpotColor3All.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor3All, "m_cbkSpotColor3All");
            this.m_cbkSpotColor3All.Name = "m_cbkSpotColor3All";
            this.m_cbkSpotColor3All.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor3All.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor3All_CheckedChanged);
            // 
            // groupBoxVarnish
            // 
            this.groupBoxVarnish.Controls.Add(this.panel3);
            this.groupBoxVarnish.Controls.Add(this.m_cbkSpotColor2Image);
            this.groupBoxVarnish.Controls.Add(this.m_cbkSpotColor2Rip);
            this.groupBoxVarnish.Controls.Add(this.m_numAllpercent2);
            this.groupBoxVarnish.Controls.Add(this.m_cbkSpotColor2All);
            resources.ApplyResources(this.groupBoxVarnish, "groupBoxVarnish");
            this.groupBoxVarnish.Name = "groupBoxVarnish";
            this.groupBoxVarnish.TabStop = false;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.m_clbimage2);
            this.panel3.Controls.Add(this.m_clbimage3Opt);
            this.panel3.Controls.Add(this.m_clbimage4Opt);
            this.panel3.Name = "panel3";
            // 
            // m_clbimage2
            // 
            this.m_clbimage2.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage2, "m_clbimage2");
            this.m_clbimage2.Name = "m_clbimage2";
            this.m_clbimage2.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_clbimage2_ItemCheck);
            // 
            // m_clbimage3Opt
            // 
            this.m_clbimage3Opt.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage3Opt, "m_clbimage3Opt");
            this.m_clbimage3Opt.Name = "m_clbimage3Opt";
            // 
            // m_clbimage4Opt
            // 
            this.m_clbimage4Opt.CheckOnClick = true;
            resources.ApplyResources(this.m_clbimage4Opt, "m_clbimage4Opt");
            this.m_clbimage4Opt.Name = "m_clbimage4Opt";
            // 
            // m_cbkSpotColor2Image
            // 
            this.m_cbkSpotColor2Image.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor2Image, "m_cbkSpotColor2Image");
            this.m_cbkSpotColor2Image.Name = "m_cbkSpotColor2Image";
            this.m_cbkSpotColor2Image.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor2Image.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor2Image_CheckedChanged);
            // 
            // m_cbkSpotColor2Rip
            // 
            this.m_cbkSpotColor2Rip.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor2Rip, "m_cbkSpotColor2Rip");
            this.m_cbkSpotColor2Rip.Name = "m_cbkSpotColor2Rip";
            this.m_cbkSpotColor2Rip.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor2Rip.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor2All_CheckedChanged);
            // 
            // m_numAllpercent2
            // 
            resources.ApplyResources(this.m_numAllpercent2, "m_numAllpercent2");
            this.m_numAllpercent2.Name = "m_numAllpercent2";
            // 
            // m_cbkSpotColor2All
            // 
            this.m_cbkSpotColor2All.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_cbkSpotColor2All, "m_cbkSpotColor2All");
            this.m_cbkSpotColor2All.Name = "m_cbkSpotColor2All";
            this.m_cbkSpotColor2All.UseVisualStyleBackColor = false;
            this.m_cbkSpotColor2All.CheckedChanged += new System.EventHandler(this.m_cbkSpotColor2All_CheckedChanged);
            // 
            // JobConfigModes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxVarnish);
            this.Controls.Add(this.groupBoxSpotColor);
            this.Controls.Add(this.groupBoxGrey);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.groupBoxWhite);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobConfigModes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JobConfigModes_FormClosing);
            this.Load += new System.EventHandler(this.JobConfigModes_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBoxWhite.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numAllpercent1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxGrey.ResumeLayout(false);
            this.groupBoxGrey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numGreyMark2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numGreyMark1)).EndInit();
            this.groupBoxSpotColor.ResumeLayout(false);
            this.groupBoxSpotColor.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numAllpercent3)).EndInit();
            this.groupBoxVarnish.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numAllpercent2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox m_listBoxLayerSettings;
        private System.Windows.Forms.PropertyGrid m_PropertyGridStep;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button m_buttonRemoveMode;
        private System.Windows.Forms.Button m_buttonAddMode;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button m_buttonCopyAs;
        private System.Windows.Forms.Button m_buttonExport;
        private System.Windows.Forms.Button m_buttonImport;
        private System.Windows.Forms.Button m_buttonSave;
        /// <summary>
        /// White ink section. Three radios pick the mode, m_numAllpercent1 holds the percentage,
        /// and m_clbimage1 with m_clbimage1Opt and m_clbimage2Opt holds the Image mode rows.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxWhite;
        private System.Windows.Forms.RadioButton m_cbkSpotColor1Image;
        private System.Windows.Forms.RadioButton m_cbkSpotColor1Rip;
        private System.Windows.Forms.NumericUpDown m_numAllpercent1;
        private System.Windows.Forms.RadioButton m_cbkSpotColor1All;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckedListBox m_clbimage1Opt;
        private System.Windows.Forms.CheckedListBox m_clbimage2Opt;
        private System.Windows.Forms.CheckedListBox m_clbimage1;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblLayout;
        private System.Windows.Forms.ComboBox comboBoxLayout;
        /// <summary>
        /// Grey ink section, read by Save only when Misc reports grey support.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxGrey;
        private System.Windows.Forms.CheckBox cbxUsedGrey;
        private System.Windows.Forms.NumericUpDown m_numGreyMark2;
        private System.Windows.Forms.RadioButton rbtnGreyRIP;
        private System.Windows.Forms.NumericUpDown m_numGreyMark1;
        private System.Windows.Forms.RadioButton rbtnGreyAll;
        private System.Windows.Forms.Label lblGreyMark2;
        private System.Windows.Forms.Label lblGreyMark1;
        private System.Windows.Forms.Label lblOverSetting;
        private System.Windows.Forms.Button btnOverSetting;
        /// <summary>
        /// Spot colour section. Its controls edit the slot highlighted in
        /// checkedListBox_SpotColour, not the mode as a whole.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxSpotColor;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckedListBox m_clbimage3;
        private System.Windows.Forms.CheckedListBox m_clbimage5Opt;
        private System.Windows.Forms.CheckedListBox m_clbimage6Opt;
        private System.Windows.Forms.RadioButton m_cbkSpotColor3Image;
        private System.Windows.Forms.RadioButton m_cbkSpotColor3Rip;
        private System.Windows.Forms.NumericUpDown m_numAllpercent3;
        private System.Windows.Forms.RadioButton m_cbkSpotColor3All;
        /// <summary>
        /// Varnish section, laid out like the white one, with m_clbimage2 and the option lists
        /// m_clbimage3Opt and m_clbimage4Opt.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxVarnish;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckedListBox m_clbimage2;
        private System.Windows.Forms.CheckedListBox m_clbimage3Opt;
        private System.Windows.Forms.CheckedListBox m_clbimage4Opt;
        private System.Windows.Forms.RadioButton m_cbkSpotColor2Image;
        private System.Windows.Forms.RadioButton m_cbkSpotColor2Rip;
        private System.Windows.Forms.NumericUpDown m_numAllpercent2;
        private System.Windows.Forms.RadioButton m_cbkSpotColor2All;
        private System.Windows.Forms.CheckBox cbxSpotColorEnable;
        private System.Windows.Forms.CheckedListBox checkedListBox_SpotColour;
    }
}
