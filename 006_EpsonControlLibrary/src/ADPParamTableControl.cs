/*
 * A user control that edits an analog parameter table for either the Epson layout or the Ricoh
 * gen4 layout, chosen by PubFunc.HB_type. The setters store a table and copy its values into the
 * numeric boxes and combo boxes, and the getters copy the current control values back into the
 * stored table. FromXML and ToXML use the same board-type test, so a table is read and written as
 * the same type. ToXML serializes the stored table only, so edits stay out of the XML until a
 * getter has copied them in.
 */
using System.Windows.Forms;

namespace EpsonControlLibrary
{
    public partial class ADPParamTableControl : UserControl, ISerialize
    {
        /// <summary>
        /// Only one of these two tables is used at a time. Which one depends on the board type at
        /// the moment FromXML or ToXML runs.
        /// </summary>
        ADParamTable adParamT_Epson2HeadV1;
        ADParamTable_ricoh_gen4_8H adParamT_ricoh_gen4_8H;

        public ADPParamTableControl()
        {
            // The controls must exist before Utility.SetNumricMaxAndMin is called on this control.
            InitializeComponent();
            Utility.SetNumricMaxAndMin(this);
            
        }
      
        public ADParamTable getAdParamT_Epson2HeadV1()
        {
            // In design mode the controls are not read, and the stored table is returned
            // unchanged.
            if (PubFunc.IsInDesignMode())
                return adParamT_Epson2HeadV1;
            // The decimal-to-short casts truncate toward zero, so a box showing 12.7 stores 12.
            // Only the two float fields keep fractional values.
            adParamT_Epson2HeadV1.adcSharedResistance = (short)numericUpDownadcSharedResistance.Value;
            adParamT_Epson2HeadV1.adcRefV = (float)numericUpDownadcRefV.Value;
            adParamT_Epson2HeadV1.adcVDDA = (float)numericUpDownadcVDDA.Value;
            adParamT_Epson2HeadV1.DefaultRes = (short)numericUpDownDefaultRes.Value;
            adParamT_Epson2HeadV1.ResThresNewVSD4 = (short)numericUpDownResThresNewVSD4.Value;
            // With no selection SelectedIndex is -1, which the byte cast turns into 255 under the
            // default unchecked context.
            adParamT_Epson2HeadV1.SubHeadInkType = (byte)comboBoxSubHeadInkType.SelectedIndex;
            adParamT_Epson2HeadV1.SubHeadType =(byte) comboBoxSubHeadType.SelectedIndex;
            return adParamT_Epson2HeadV1;
        }
        public ADParamTable_ricoh_gen4_8H getAdParamT_ricoh_gen4_8H()
        {
            if (PubFunc.IsInDesignMode())
                return adParamT_ricoh_gen4_8H;
            // This layout has no ResThresNewVSD4 field, so that box is neither read nor written
            // for Ricoh boards.
            adParamT_ricoh_gen4_8H.adcSharedResistance = (short)numericUpDownadcSharedResistance.Value;
            adParamT_ricoh_gen4_8H.adcRefV = (float)numericUpDownadcRefV.Value;
            adParamT_ricoh_gen4_8H.adcVDDA = (float)numericUpDownadcVDDA.Value;
            adParamT_ricoh_gen4_8H.DefaultRes = (short)numericUpDownDefaultRes.Value;
            adParamT_ricoh_gen4_8H.SubHeadInkType = (byte)comboBoxSubHeadInkType.SelectedIndex;
            adParamT_ricoh_gen4_8H.SubHeadType = (byte)comboBoxSubHeadType.SelectedIndex;
            return adParamT_ricoh_gen4_8H;
        }
        public void setAdParamT_Epson2HeadV1(ADParamTable value)
        {
            // The table is stored before the design-mode check, so a later getter or ToXML still
            // sees it in the designer.
            adParamT_Epson2HeadV1 = value;
            if (PubFunc.IsInDesignMode())
                return;
            // Setting NumericUpDown.Value outside its Minimum and Maximum throws
            // ArgumentOutOfRangeException. Setting SelectedIndex past the item count also throws,
            // with 5 ink-type items and 2 head-type items.
            numericUpDownadcSharedResistance.Value = adParamT_Epson2HeadV1.adcSharedResistance;
            numericUpDownadcRefV.Value = (decimal)adParamT_Epson2HeadV1.adcRefV;
            numericUpDownadcVDDA.Value = (decimal)adParamT_Epson2HeadV1.adcVDDA;
            numericUpDownDefaultRes.Value = (short)adParamT_Epson2HeadV1.DefaultRes;
            numericUpDownResThresNewVSD4.Value = adParamT_Epson2HeadV1.ResThresNewVSD4;
            comboBoxSubHeadInkType.SelectedIndex = adParamT_Epson2HeadV1.SubHeadInkType;
            comboBoxSubHeadType.SelectedIndex = adParamT_Epson2HeadV1.SubHeadType;
        }
        public void setAdParamT_ricoh_gen4_8H(ADParamTable_ricoh_gen4_8H value)
        {
            adParamT_ricoh_gen4_8H = value;
            if (PubFunc.IsInDesignMode())
                return;
            numericUpDownadcSharedResistance.Value = adParamT_ricoh_gen4_8H.adcSharedResistance;
            numericUpDownadcRefV.Value = (decimal)adParamT_ricoh_gen4_8H.adcRefV;
            numericUpDownadcVDDA.Value = (decimal)adParamT_ricoh_gen4_8H.adcVDDA;
            numericUpDownDefaultRes.Value = adParamT_ricoh_gen4_8H.DefaultRes;
            comboBoxSubHeadInkType.SelectedIndex = adParamT_ricoh_gen4_8H.SubHeadInkType;
            comboBoxSubHeadType.SelectedIndex = adParamT_ricoh_gen4_8H.SubHeadType;
        }

        public void FromXML(string xmlstring)
        {
            // These six board types use the Epson table, and every other board type falls through
            // to the Ricoh table.
            if (PubFunc.HB_type == eheadBoardType.HB_TYPE_EPSON_1H ||
                PubFunc.HB_type == eheadBoardType.HB_TYPE_EPSON_2H
                || PubFunc.HB_type == eheadBoardType.HB_TYPE_EPSON_4H
                || PubFunc.HB_type == eheadBoardType.HeadNo_Epson_DX6mTFP
                || PubFunc.HB_type == eheadBoardType.HeadNo_Epson_DX6mTFP_3HEAD
                || PubFunc.HB_type == eheadBoardType.HeadNo_Epson_Gen5_XP600)
            {
                // The result replaces the stored table and then fills the controls through the
                // setter.
                adParamT_Epson2HeadV1 = (ADParamTable)PubFunc.SystemConvertFromXml(xmlstring, typeof(ADParamTable));
                setAdParamT_Epson2HeadV1(adParamT_Epson2HeadV1);
            }
            else
            {
                adParamT_ricoh_gen4_8H = (ADParamTable_ricoh_gen4_8H)PubFunc.SystemConvertFromXml(xmlstring, typeof(ADParamTable_ricoh_gen4_8H));
                setAdParamT_ricoh_gen4_8H(adParamT_ricoh_gen4_8H);
            }
        }

        public string ToXML()
        {
            // This must match the test in FromXML, or the XML would be written as a different type
            // than it is read back as.
            if (PubFunc.HB_type == eheadBoardType.HB_TYPE_EPSON_1H ||
                PubFunc.HB_type == eheadBoardType.HB_TYPE_EPSON_2H
                || PubFunc.HB_type == eheadBoardType.HB_TYPE_EPSON_4H
                || PubFunc.HB_type == eheadBoardType.HeadNo_Epson_DX6mTFP
                || PubFunc.HB_type == eheadBoardType.HeadNo_Epson_DX6mTFP_3HEAD
                || PubFunc.HB_type == eheadBoardType.HeadNo_Epson_Gen5_XP600)
                return PubFunc.SystemConvertToXml(adParamT_Epson2HeadV1, typeof(ADParamTable));
            else
                return PubFunc.SystemConvertToXml(adParamT_ricoh_gen4_8H, typeof(ADParamTable_ricoh_gen4_8H));
        }
    }
}
