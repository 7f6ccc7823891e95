/*
 * Defines the per-layer print settings that a property grid edits. Layer stores each setting in a
 * string, int, bool or BoolEx field behind a property tagged with category and display-name
 * attributes. String settings take their allowed values from list converters such as
 * PassListConverter, FeatherListConverter and SpeedListConverter. The constructor seeds defaults
 * from the same localized display names those converters produce. The nested PropertyConverter
 * reads global Misc flags to decide which properties appear when a Layer is expanded.
 * OverPrintClass is a separate holder for a named 32-byte settings buffer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SolteBex
{
    public class OverPrintClass
    {
        /// <summary>
        /// Name starts as "(Collection)", and the buffer is allocated zeroed with each instance.
        /// </summary>
        public string Name = "(Collection)";
        public byte[] OverPrintSetting = new byte[32];
    }
    /// <summary>
    /// The class-level converter lets a property grid expand a Layer and show only the properties
    /// that PropertyConverter picks.
    /// </summary>
    [TypeConverter(typeof(Layer.PropertyConverter))]
    public class Layer
    {
        /// <summary>
        /// m_Name is not set by the constructor, so it stays null until Name is assigned.
        /// </summary>
        private string m_Name;
        private BoolEx m_Bidirection;               //双向打印
        private BoolEx m_AutoJumpWhite;             //跳过空白
        private BoolEx m_ReversePrint;              //反向打印
        private string m_PrintMode;                 //打印模式
        private string m_Pass;                      //通道数
        private string m_FeatherType;               //羽化类型（0：关闭羽化1：梯度 2：均值）
        private string m_Feather;                   //羽化强度
        private int m_CustomFeather;                //自定义羽化
        private int m_FeatherNozzle;       // 指定喷头孔羽化
        private BoolEx m_ColorCohesion;             //色彩凝聚
        private string m_Speed;                     //速度
        private BoolEx m_MirrorX;                   //镜像打印

        private BoolEx m_ConstantStep;              //等步长
        private BoolEx m_FineFeather;               // 经匀羽化
        private BoolEx m_FBH;                       // 单双向打印补偿
        private string m_MultipleInk;
        private bool m_RepeatPrint;                 //重复打印
        private BoolEx m_FixColorOrder;             // 固定颜色顺序

        private BoolEx m_ColorNoPrint;              // color ink no-print
        private BoolEx m_WhiteNoPrint;              // white ink no-print
        private BoolEx m_VarnishNoPrint;            // varnish ink no-print
        private string m_MultipleWhiteInk;          // 可以设置为白墨几喷
        private string m_MultipleVarnishInk;        // 可以设置为光油几喷

        private BoolEx m_LeftLightLeftPrint;        // 左光左侧打印
        private BoolEx m_LeftLightRightPrint;       // 左光右侧打印
        private BoolEx m_RightLightLeftPrint;       // 右光左侧打印
        private BoolEx m_RightLightRightPrint;      // 右光右侧打印

        /// <summary>
        /// Defaults are built from the display names the list converters return, so the grid's
        /// drop-downs can match them. For example, Pass becomes "4 " plus the localized pass word,
        /// which is the fifth PassListConverter entry after "Global".
        /// </summary>
        public Layer()
        {
            this.m_Pass = "4 " + ResString.GetDisplayPass();
            this.m_Feather = ResString.GetEnumDisplayName(typeof(EpsonFeatherType), EpsonFeatherType.None);
            this.m_FeatherType = ResString.GetEnumDisplayName(typeof(FeatherType), SolteBex.FeatherType.Gradient);
            // The three multiple-ink strings share one display name; strings are immutable, so
            // setting one later leaves the others unchanged.
            this.m_MultipleVarnishInk = this.m_MultipleWhiteInk = this.m_MultipleInk = ResString.GetEnumDisplayName(typeof(MultipleInkEnum), MultipleInkEnum.Default);

            this.m_PrintMode = ResString.GetEnumDisplayName(typeof(XResDivMode), XResDivMode.HighPrecision);
            string defSpeed = "";
            // The default must match a name from SpeedListConverter: VSD_1 for AppSpeed 4,
            // otherwise a RENLAVEL name.
            if (SystemCall.AppSpeed == 4)
            {
                defSpeed = "VSD_1";
            }
            else
            {
                defSpeed = "VSD1_High";
            }
            this.m_Speed = defSpeed;
            this.m_ReversePrint =  BoolEx.False;
            this.m_MirrorX = BoolEx.False;
            this.m_Bidirection =  BoolEx.False;
            this.m_AutoJumpWhite =BoolEx.Global;
            // Fields not assigned here keep their zero values: ColorCohesion, FixColorOrder, the
            // no-print flags and the four UV light flags hold the zero value of BoolEx, and
            // CustomFeather and FeatherNozzle stay 0.
            this.m_RepeatPrint = false;

            this.m_ConstantStep = BoolEx.Global;
            this.m_FineFeather = BoolEx.Global;
            this.m_FBH = BoolEx.Global;
            // 通道数一直为Global
            if (Misc.IsDYSS)
            {
                // This replaces the numbered pass set above, so under this flag a new layer starts
                // with the first PassListConverter entry.
                this.m_Pass = "Global";
            }
        }

       
        #region 属性
        [SRCategory("Misc")]
        [SRDisplayName("Name")]
        public string Name
        {
            get { return this.m_Name; }
            set
            {
                this.m_Name = value;
            }
        }

        /// <summary>
        /// DefaultValue only affects the property grid and does not set the field. A value equal to
        /// it is drawn normally and Reset restores it, while a differing value is drawn in bold,
        /// such as the "4 pass" Pass set by the constructor against a "Global" default.
        /// DefaultValue(BoolEx.False) also shows that BoolEx is an enum, because attribute
        /// arguments must be constants.
        /// </summary>
        [SRCategory("Misc")]
        [SRDisplayName("Bidirection"), DefaultValue(BoolEx.False)]
        public BoolEx Bidirection
        {
            get { return m_Bidirection; }
            set { m_Bidirection = value; }
        }

         [SRCategory("Misc")]
        [SRDisplayName("AutoJumpWhite"), DefaultValue(BoolEx.Global)]
        public BoolEx AutoJumpWhite
        {
            get { return m_AutoJumpWhite; }
            set { m_AutoJumpWhite = value; }
        }
         [SRCategory("Print")]
         [SRDisplayName("ReversePrint"), DefaultValue(BoolEx.False)]
         public BoolEx ReversePrint
        {
            get { return m_ReversePrint; }
            set { m_ReversePrint = value; }
        }
         /// <summary>
         /// The value is kept as a display string, not as an enum; the constructor's default is the
         /// localized name of the high-precision mode.
         /// </summary>
         [SRCategory("Print")]
         [SRDisplayName("PrintQuality")]
         [TypeConverter(typeof(PrintModeListConverter)), DefaultValue("Global")]
         public string PrintMode
        {
            get { return m_PrintMode; }
            set { m_PrintMode = value; }
        }

        [SRCategory("Print")]
        [TypeConverter(typeof(PassListConverter)), DefaultValue("Global")]
        public string Pass
        {
            get { return m_Pass; }
            set { m_Pass = value; }
        }
        
        [SRCategory("Print")]
        [TypeConverter(typeof(FeatherTypeListConverter)), DefaultValue("Global")]
        [SRDisplayName("FeatherType")]
        public string FeatherType
        {
            get { return m_FeatherType; }
            set {
                m_FeatherType = value;
            }
        }

        /// <summary>
        /// Whether this holds a percentage such as "30%" or a localized feather name depends on
        /// which list FeatherListConverter offered when the value was picked.
        /// </summary>
        [SRCategory("Print")]
        [SRDisplayName("Feather")]
        [TypeConverter(typeof(FeatherListConverter)), DefaultValue("Global")]
        public string Feather
        {
            get { return m_Feather; }
            set { m_Feather = value; }
        }
        /// <summary>
        /// 自定义羽化
        /// </summary>
        [SRCategory("Print")]
        [SRDisplayName("CustomFeather"), DefaultValue(0)]
        public int CustomFeather
        {
            get { return m_CustomFeather; }
            set { m_CustomFeather = value; }
        }
        /// <summary>
        /// 指定喷头羽化
        /// </summary>
        [SRCategory("Print")]
        [DefaultValue(0)]
        [SRDisplayName("FeatherNozzle")]
        public int FeatherNozzle
        {
            get { return m_FeatherNozzle; }
            set { m_FeatherNozzle = value; }
        }
        
        [SRCategory("Print")]
        [SRDisplayName("ColorCohesion"), DefaultValue(BoolEx.Global)]
        public BoolEx ColorCohesion
        {
            get { return m_ColorCohesion; }
            set { m_ColorCohesion = value; }
        }

        /// <summary>
        /// The grid offers SpeedListConverter's names here, and AppSpeed and IsDYSS decide which
        /// names that list contains.
        /// </summary>
        [SRCategory("Print")]
        [SRDisplayName("Speed")]
        [TypeConverter(typeof(SpeedListConverter)), DefaultValue("Global")]
        public string Speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        [SRCategory("Print")]
        [SRDisplayName("MirrorX"), DefaultValue(BoolEx.False)]
        public BoolEx MirrorX
        {
            get { return m_MirrorX; }
            set { m_MirrorX = value; }
        }

        [SRCategory("Print")]
        [SRDisplayName("ConstantStep"), DefaultValue(BoolEx.Global)]
        public BoolEx ConstantStep
        {
            get { return m_ConstantStep; }
            set { m_ConstantStep = value; }
        }

        [SRCategory("Print")]
        [SRDisplayName("FineFeather"), DefaultValue(BoolEx.Global)]
        public BoolEx FineFeather
        {
            get { return m_FineFeather; }
            set { m_FineFeather = value; }
        }

        [SRCategory("Print")]
        [SRDisplayName("FBH"), DefaultValue(BoolEx.Global)]
        public BoolEx FBH
        {
            get { return m_FBH; }
            set { m_FBH = value; }
        }

        [SRCategory("Print")]
        [SRDisplayName("MultipleInk")]
        [TypeConverter(typeof(MultipleInkListConverter)), DefaultValue("Global")]
        public string MultipleInk
        {
            get { return m_MultipleInk; }
            set { m_MultipleInk = value; }
        }
 
        //重复打印
        [SRCategory("Misc")]
        [SRDisplayName("RepeatPrint")]
        [DefaultValue(false)]
        public bool RepeatPrint
        {
            get { return m_RepeatPrint; }
            set { m_RepeatPrint = value; }
        }

        [SRCategory("Misc")]
        [SRDisplayName("FixColorOrder"), DefaultValue(BoolEx.False)]
        public BoolEx FixColorOrder
        {
            get { return m_FixColorOrder; }
            set { m_FixColorOrder = value; }
        }

        [SRCategory("White Ink")]
        [SRDisplayName("ColorNoPrint"), DefaultValue(BoolEx.Global)]
        public BoolEx ColorNoPrint
        {
            get { return m_ColorNoPrint; }
            set { m_ColorNoPrint = value; }
        }
        [SRCategory("White Ink")]
        [SRDisplayName("WhiteNoPrint"), DefaultValue(BoolEx.Global)]
        public BoolEx WhiteNoPrint
        {
            get { return m_WhiteNoPrint; }
            set { m_WhiteNoPrint = value; }
        }
        [SRCategory("White Ink")]
        [SRDisplayName("VarnishNoPrint"), DefaultValue(BoolEx.Global)]
        public BoolEx VarnishNoPrint
        {
            get { return m_VarnishNoPrint; }
            set { m_VarnishNoPrint = value; }
        }
        [SRCategory("White Ink")]
        [SRDisplayName("MultipleWhiteInk")]
        [TypeConverter(typeof(MultipleInkListConverter)), DefaultValue("Global")]
        public string MultipleWhiteInk
        {
            get { return m_MultipleWhiteInk; }
            set { m_MultipleWhiteInk = value; }
        }
        [SRCategory("White Ink")]
        [SRDisplayName("MultipleVarnishInk")]
        [TypeConverter(typeof(MultipleInkListConverter)), DefaultValue("Global")]
        public string MultipleVarnishInk
        {
            get { return m_MultipleVarnishInk; }
            set { m_MultipleVarnishInk = value; }
        }

        [Category("UV")]
        [SRDisplayName("LeftLightLeftPrint"), DefaultValue(BoolEx.Global)]
        public BoolEx LeftLightLeftPrint
        {
            get { return m_LeftLightLeftPrint; }
            set { m_LeftLightLeftPrint = value; }
        }
        [Category("UV")]
        [SRDisplayName("LeftLightRightPrint"), DefaultValue(BoolEx.Global)]
        public BoolEx LeftLightRightPrint
        {
            get { return m_LeftLightRightPrint; }
            set { m_LeftLightRightPrint = value; }
        }
        [Category("UV")]
        [SRDisplayName("RightLightLeftPrint"), DefaultValue(BoolEx.Global)]
        public BoolEx RightLightLeftPrint
        {
            get { return m_RightLightLeftPrint; }
            set { m_RightLightLeftPrint = value; }
        }
        [Category("UV")]
        [SRDisplayName("RightLightRightPrint"), DefaultValue(BoolEx.Global)]
        public BoolEx RightLightRightPrint
        {
            get { return m_RightLightRightPrint; }
            set { m_RightLightRightPrint = value; }
        }
        #endregion

        /// <summary>
        /// A shallow copy gives an independent Layer, because every field is a string, int, bool or
        /// enum, and strings cannot be changed in place.
        /// </summary>
        public Layer Clone()
        {
            return (Layer)this.MemberwiseClone();
        }

        /// <summary>
        /// Builds the property list the grid shows when a Layer is expanded, filtered by global
        /// flags that are read on every call.
        /// </summary>
        private class PropertyConverter : ExpandableObjectConverter
        {
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                // Each name looked up below must match a property name exactly; an unknown name
                // makes the string indexer return null instead of throwing.
                PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, true);
                List<PropertyDescriptor> tmp = new List<PropertyDescriptor>();
                tmp.Add(pdc["Bidirection"]);
                tmp.Add(pdc["AutoJumpWhite"]);
                tmp.Add(pdc["ReversePrint"]);
                tmp.Add(pdc["PrintMode"]);
                tmp.Add(pdc["Pass"]);
                tmp.Add(pdc["FeatherType"]);
                tmp.Add(pdc["Feather"]);
                // IsCustomFeather also decides whether FeatherListConverter offers the Custom
                // entry, so the custom value and that choice appear together.
                if (Misc.IsCustomFeather)
                {
                    tmp.Add(pdc["CustomFeather"]);
                }

                if (Misc.SupportFeatherNozzle())
                {
                    tmp.Add(pdc["FeatherNozzle"]);
                }
                tmp.Add(pdc["Speed"]);
                tmp.Add(pdc["MirrorX"]);
                tmp.Add(pdc["MultipleInk"]);
                tmp.Add(pdc["RepeatPrint"]);

                // ConstantStep, FineFeather and FBH are shown only under IsZennoVik, and
                // FixColorOrder only under IsNorviLix.
                if (Misc.IsZennoVik)
                {
                    tmp.Add(pdc["ConstantStep"]);
                    tmp.Add(pdc["FineFeather"]);
                    tmp.Add(pdc["FBH"]);
                }

                if (Misc.IsNorviLix)
                {
                    tmp.Add(pdc["FixColorOrder"]);
                }

                // Name, ColorCohesion and the three no-print flags are never added here, so they
                // stay hidden even though they are public properties with grid attributes.
                tmp.Add(pdc["MultipleWhiteInk"]);
                tmp.Add(pdc["MultipleVarnishInk"]);

                // The four UV light properties appear only when IsSupportUVinMode is set.
                if (Misc.IsSupportUVinMode)
                {
                    tmp.Add(pdc["LeftLightLeftPrint"]);
                    tmp.Add(pdc["LeftLightRightPrint"]);
                    tmp.Add(pdc["RightLightLeftPrint"]);
                    tmp.Add(pdc["RightLightRightPrint"]);
                }
                return new PropertyDescriptorCollection(tmp.ToArray());
            }
        }
    }
}
