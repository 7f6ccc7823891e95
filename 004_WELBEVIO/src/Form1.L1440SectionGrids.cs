/*
 * Handles clicks in three four-column checkbox grids. Each click folds the grid's checked states
 * into one 32-bit command word, copies that word into every matching slot of a section command
 * list, and then redraws the grid from the stored word. Each handler reads the pending checkbox
 * states with EditedFormattedValue and passes them, with a seed entry of the list, to
 * SetCheckListL1440, which updates the word by reference. GetCheckListL1440 then decodes one
 * 16-bit half of the result to repaint the cells. All three handlers act only once
 * _clearUIValueDone is set, and WfStructVersion picks which of two objects is edited. The section
 * 2 grid serves AppType.L1440, which writes every even entry and reads the low half, and
 * AppType.S2840, which writes every fourth entry from offset 2 and reads the high half. The
 * section 3 and 4 grids always edit the S2840 objects at offsets 1 and 3.
 */
namespace WELBEVIO
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        #region dataGridView_Output
        /// <summary>
        /// Rebuilds the command word behind the section 2 grid from the clicked checkboxes. Which
        /// list is edited and at which stride depend on both appType and WfStructVersion, and any
        /// pairing without a case throws ArgumentOutOfRangeException before anything is written.
        /// </summary>
        private void dataGridView_L1440Section2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Does no work until _clearUIValueDone is set, so clicks made while it is false change
            // neither the command list nor the grid values written below.
            if (_clearUIValueDone)
            {
                switch (this.appType)
                {
                    // NULL and DX5_XP600_5113 leave the command list and the grid untouched; only
                    // L1440 and S2840 are mapped to a list here.
                    case AppType.NULL:
                        break;
                    case AppType.DX5_XP600_5113:
                        break;
                    case AppType.L1440:
                        // Old and New choose between _waveformFileEpsonL1440 and
                        // _waveformFileEpsonL1440New; the steps are otherwise identical.
                        switch (this.WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                // Collects one list of four bools per grid row, in row order,
                                // taken from columns 1 to 4; column 0 is never read.
                                List<List<bool>> stringCheckedValue = new List<List<bool>>();
                                for (int i = 0; i < dataGridView_L1440Section2.RowCount; i++)
                                {
                                    // EditedFormattedValue is read instead of Value because, while
                                    // CellContentClick runs, a checkbox's new state has not yet
                                    // been committed to Value. The cast needs each of these cells
                                    // to yield a boxed bool, otherwise it throws
                                    // InvalidCastException.
                                    List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[4].EditedFormattedValue
                            };
                                    stringCheckedValue.Add(checkedValueS);
                                }

                                // Entry 0 is the seed. Its current bits go in by reference so
                                // SetCheckListL1440 can change them, and 2 is the third argument
                                // on this L1440 path.
                                uint temp1 = this._waveformFileEpsonL1440.SectionData.PrtCmdList[0];
                                this.SetCheckListL1440(ref temp1, stringCheckedValue, 2);
                                // Copies the updated word to every even index. For a list of 6
                                // entries, indices 0, 2 and 4 end up equal, while 1, 3 and 5 keep
                                // their own values.
                                for (int i = 0; i < this._waveformFileEpsonL1440.SectionData.PrtCmdList.Count; i += 2)
                                {
                                    this._waveformFileEpsonL1440.SectionData.PrtCmdList[i] = temp1;
                                }
                                // Redraws from the stored entry rather than from the clicks, so
                                // the grid shows what the word now holds. Only the low 16 bits of
                                // entry 0 are decoded; for example, 0x1234ABCD yields 0xABCD.
                                stringCheckedValue = GetCheckListL1440((ushort)(this._waveformFileEpsonL1440.SectionData.PrtCmdList[0] & 0xffff));
                                // Rows are filled by position in the decoded list: grid row i gets
                                // the four flags of decoded entry i in columns 1 to 4.
                                for (int i = 0; i < stringCheckedValue.Count; i++)
                                {
                                    dataGridView_L1440Section2.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                                    dataGridView_L1440Section2.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                                    dataGridView_L1440Section2.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                                    dataGridView_L1440Section2.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                                }

                                break;
                            // The Old case's declaration of stringCheckedValue is in scope for the
                            // whole switch block, so this case assigns it without redeclaring. It
                            // is not definitely assigned here, which is why a fresh list is built.
                            case WfStructVersionEnum.New:
                                stringCheckedValue = new List<List<bool>>();
                                for (int i = 0; i < dataGridView_L1440Section2.RowCount; i++)
                                {
                                    List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[4].EditedFormattedValue
                            };
                                    stringCheckedValue.Add(checkedValueS);
                                }

                                // Runs the same sequence against _waveformFileEpsonL1440New: seed
                                // from entry 0, update with argument 2, then copy to every even
                                // index.
                                uint temp2 = this._waveformFileEpsonL1440New.SectionData.PrtCmdList[0];
                                this.SetCheckListL1440(ref temp2, stringCheckedValue, 2);
                                for (int i = 0; i < this._waveformFileEpsonL1440New.SectionData.PrtCmdList.Count; i += 2)
                                {
                                    this._waveformFileEpsonL1440New.SectionData.PrtCmdList[i] = temp2;
                                }
                                // Decodes the low half of entry 0 again to repaint columns 1 to 4.
                                stringCheckedValue = GetCheckListL1440((ushort)(this._waveformFileEpsonL1440New.SectionData.PrtCmdList[0] & 0xffff));
                                for (int i = 0; i < stringCheckedValue.Count; i++)
                                {
                                    dataGridView_L1440Section2.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                                    dataGridView_L1440Section2.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                                    dataGridView_L1440Section2.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                                    dataGridView_L1440Section2.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                                }
                                break;
                            default:
                                // Any WfStructVersion other than Old or New throws here, before
                                // any entry or cell has been written.
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // On S2840, the section 2 grid maps to offset 2 of each group of four entries,
                    // not to entry 0 as on L1440.
                    case AppType.S2840:
                        switch (this.WfStructVersion)
                        {
                            case WfStructVersionEnum.Old:
                                List<List<bool>> stringCheckedValue = new List<List<bool>>();
                                for (int i = 0; i < dataGridView_L1440Section2.RowCount; i++)
                                {
                                    List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[4].EditedFormattedValue
                            };
                                    stringCheckedValue.Add(checkedValueS);
                                }
                                // Seeds from entry 2 and passes 1 as the third argument, unlike
                                // the 2 used on the L1440 path.
                                uint temp1 = this._waveformFileEpsonS2840.SectionData.PrtCmdList[2];
                                this.SetCheckListL1440(ref temp1, stringCheckedValue, 1);
                                // Starting at 2 and stepping by 4 writes indices 2, 6, 10 and so
                                // on. A list of 8 entries gets indices 2 and 6 changed, and the
                                // other offsets keep their words.
                                for (int i = 2; i < this._waveformFileEpsonS2840.SectionData.PrtCmdList.Count; i += 4)
                                {
                                    this._waveformFileEpsonS2840.SectionData.PrtCmdList[i] = temp1;
                                }
                                // Decodes the high 16 bits of entry 2. Shifting right by 16 and
                                // masking turns 0x1234ABCD into 0x1234, so on S2840 the low half
                                // has no effect on what the grid shows.
                                stringCheckedValue = GetCheckListL1440((ushort)((this._waveformFileEpsonS2840.SectionData.PrtCmdList[2] >> 16) & 0xffff));
                                for (int i = 0; i < stringCheckedValue.Count; i++)
                                {
                                    dataGridView_L1440Section2.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                                    dataGridView_L1440Section2.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                                    dataGridView_L1440Section2.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                                    dataGridView_L1440Section2.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                                }
                                break;
                            case WfStructVersionEnum.New:
                                // Reuses the stringCheckedValue declared in the Old case, since
                                // both cases share one switch-block scope.
                                stringCheckedValue = new List<List<bool>>();
                                for (int i = 0; i < dataGridView_L1440Section2.RowCount; i++)
                                {
                                    List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section2.Rows[i].Cells[4].EditedFormattedValue
                            };
                                    stringCheckedValue.Add(checkedValueS);
                                }
                                // temp1 also comes from the Old case's scope; here it is
                                // reassigned from entry 2 of _waveformFileEpsonS2840New before the
                                // update.
                                temp1 = this._waveformFileEpsonS2840New.SectionData.PrtCmdList[2];
                                this.SetCheckListL1440(ref temp1, stringCheckedValue, 1);
                                for (int i = 2; i < this._waveformFileEpsonS2840New.SectionData.PrtCmdList.Count; i += 4)
                                {
                                    this._waveformFileEpsonS2840New.SectionData.PrtCmdList[i] = temp1;
                                }
                                // Repaints from the high half of entry 2, using the same decoding
                                // as the Old case.
                                stringCheckedValue = GetCheckListL1440((ushort)((this._waveformFileEpsonS2840New.SectionData.PrtCmdList[2] >> 16) & 0xffff));
                                for (int i = 0; i < stringCheckedValue.Count; i++)
                                {
                                    dataGridView_L1440Section2.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                                    dataGridView_L1440Section2.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                                    dataGridView_L1440Section2.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                                    dataGridView_L1440Section2.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    default:
                        // Any appType other than the four listed throws
                        // ArgumentOutOfRangeException once _clearUIValueDone is set.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Does the same work for the section 3 grid but always edits the S2840 objects, at offset
        /// 1 of each group of four. It does not check appType, so it writes to an S2840 list
        /// whatever appType is.
        /// </summary>
        private void dataGridView_L1440Section3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are ignored until _clearUIValueDone is set, as in the section 2 handler.
            if (_clearUIValueDone)
            {
                switch (this.WfStructVersion)
                {
                    case WfStructVersionEnum.Old:
                        // Reads columns 1 to 4 of every section 3 row as pending checkbox states,
                        // one four-bool list per row.
                        List<List<bool>> stringCheckedValue = new List<List<bool>>();
                        for (int i = 0; i < dataGridView_L1440Section3.RowCount; i++)
                        {
                            List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[4].EditedFormattedValue
                            };
                            stringCheckedValue.Add(checkedValueS);
                        }

                        // Seeds from entry 1 and updates it with 1 as the third argument, the same
                        // argument the S2840 section 2 path uses.
                        uint temp1 = this._waveformFileEpsonS2840.SectionData.PrtCmdList[1];
                        this.SetCheckListL1440(ref temp1, stringCheckedValue, 1);
                        // Copies the word to indices 1, 5, 9 and so on; with 8 entries that means
                        // indices 1 and 5.
                        for (int i = 1; i < this._waveformFileEpsonS2840.SectionData.PrtCmdList.Count; i += 4)
                        {
                            this._waveformFileEpsonS2840.SectionData.PrtCmdList[i] = temp1;
                        }
                        // Repaints section 3 from the high 16 bits of entry 1, so the grid
                        // reflects the stored word rather than the raw clicks.
                        stringCheckedValue = GetCheckListL1440((ushort)((this._waveformFileEpsonS2840.SectionData.PrtCmdList[1] >> 16) & 0xffff));
                        for (int i = 0; i < stringCheckedValue.Count; i++)
                        {
                            // Cells are overwritten with the decoded flags, which replaces any
                            // pending edit shown in these columns.
                            dataGridView_L1440Section3.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                            dataGridView_L1440Section3.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                            dataGridView_L1440Section3.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                            dataGridView_L1440Section3.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                        }

                        break;
                    case WfStructVersionEnum.New:
                        // Assigns the variable declared in the Old case, which shares this switch
                        // block's scope, instead of declaring a new one.
                        stringCheckedValue = new List<List<bool>>();
                        for (int i = 0; i < dataGridView_L1440Section3.RowCount; i++)
                        {
                            List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section3.Rows[i].Cells[4].EditedFormattedValue
                            };
                            stringCheckedValue.Add(checkedValueS);
                        }

                        // Repeats the seed, update and copy steps against
                        // _waveformFileEpsonS2840New at offset 1.
                        temp1 = this._waveformFileEpsonS2840New.SectionData.PrtCmdList[1];
                        this.SetCheckListL1440(ref temp1, stringCheckedValue, 1);
                        for (int i = 1; i < this._waveformFileEpsonS2840New.SectionData.PrtCmdList.Count; i += 4)
                        {
                            this._waveformFileEpsonS2840New.SectionData.PrtCmdList[i] = temp1;
                        }
                        // Decodes the high half of entry 1 of the New list to refresh columns 1 to
                        // 4.
                        stringCheckedValue = GetCheckListL1440((ushort)((this._waveformFileEpsonS2840New.SectionData.PrtCmdList[1] >> 16) & 0xffff));
                        for (int i = 0; i < stringCheckedValue.Count; i++)
                        {
                            dataGridView_L1440Section3.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                            dataGridView_L1440Section3.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                            dataGridView_L1440Section3.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                            dataGridView_L1440Section3.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                        }

                        break;
                    default:
                        // An unknown WfStructVersion throws before any entry or cell is changed.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Section 4 counterpart of the section 3 handler. It is tied to offset 3 of each group of
        /// four in the S2840 lists and again does not check appType.
        /// </summary>
        private void dataGridView_L1440Section4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing until _clearUIValueDone is set.
            if (_clearUIValueDone)
            {
                switch (this.WfStructVersion)
                {
                    case WfStructVersionEnum.Old:
                        // Builds one four-bool list per section 4 row from the pending states of
                        // columns 1 to 4.
                        List<List<bool>> stringCheckedValue = new List<List<bool>>();
                        for (int i = 0; i < dataGridView_L1440Section4.RowCount; i++)
                        {
                            List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[4].EditedFormattedValue
                            };
                            stringCheckedValue.Add(checkedValueS);
                        }

                        // Seeds from entry 3. With sections 2, 3 and 4 at offsets 2, 1 and 3,
                        // offset 0 of each S2840 group is not written by any handler here.
                        uint temp1 = this._waveformFileEpsonS2840.SectionData.PrtCmdList[3];
                        this.SetCheckListL1440(ref temp1, stringCheckedValue, 1);
                        // Writes indices 3, 7, 11 and so on; a list of 8 entries gets indices 3
                        // and 7 changed.
                        for (int i = 3; i < this._waveformFileEpsonS2840.SectionData.PrtCmdList.Count; i += 4)
                        {
                            this._waveformFileEpsonS2840.SectionData.PrtCmdList[i] = temp1;
                        }
                        // Repaints section 4 from the high 16 bits of entry 3, matching the
                        // shift-and-mask used for the other S2840 offsets.
                        stringCheckedValue = GetCheckListL1440((ushort)((this._waveformFileEpsonS2840.SectionData.PrtCmdList[3] >> 16) & 0xffff));
                        for (int i = 0; i < stringCheckedValue.Count; i++)
                        {
                            dataGridView_L1440Section4.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                            dataGridView_L1440Section4.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                            dataGridView_L1440Section4.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                            dataGridView_L1440Section4.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                        }

                        break;
                    case WfStructVersionEnum.New:
                        stringCheckedValue = new List<List<bool>>();
                        for (int i = 0; i < dataGridView_L1440Section4.RowCount; i++)
                        {
                            List<bool> checkedValueS = new List<bool>
                            {
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[1].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[2].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[3].EditedFormattedValue,
                                (bool) this.dataGridView_L1440Section4.Rows[i].Cells[4].EditedFormattedValue
                            };
                            stringCheckedValue.Add(checkedValueS);
                        }

                        // Reuses the temp1 declared in the Old case, reseeding it from entry 3 of
                        // _waveformFileEpsonS2840New.
                        temp1 = this._waveformFileEpsonS2840New.SectionData.PrtCmdList[3];
                        this.SetCheckListL1440(ref temp1, stringCheckedValue, 1);
                        // Copies the updated word to offset 3 of every group of four in the New
                        // list.
                        for (int i = 3; i < this._waveformFileEpsonS2840New.SectionData.PrtCmdList.Count; i += 4)
                        {
                            this._waveformFileEpsonS2840New.SectionData.PrtCmdList[i] = temp1;
                        }
                        // Decodes the high half of entry 3 of the New list and writes the flags
                        // back into columns 1 to 4.
                        stringCheckedValue = GetCheckListL1440((ushort)((this._waveformFileEpsonS2840New.SectionData.PrtCmdList[3] >> 16) & 0xffff));
                        for (int i = 0; i < stringCheckedValue.Count; i++)
                        {
                            dataGridView_L1440Section4.Rows[i].Cells[1].Value = stringCheckedValue[i][0];
                            dataGridView_L1440Section4.Rows[i].Cells[2].Value = stringCheckedValue[i][1];
                            dataGridView_L1440Section4.Rows[i].Cells[3].Value = stringCheckedValue[i][2];
                            dataGridView_L1440Section4.Rows[i].Cells[4].Value = stringCheckedValue[i][3];
                        }

                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        #endregion
    }
}
