/*
 * Process-wide settings reached through one lazily created instance. Init records the machine-type
 * flag and the vendor product string, and the UI length unit can be read and changed at any time.
 * Until Init runs, FlatMachine is false and VendorProduct is empty.
 */
namespace SolteBex
{
    public class GlobalSetting
    {

        private static GlobalSetting m_Instance;

        private bool m_FlatMachine;
        private string m_VendorProduct = string.Empty;
        private  UILengthUnit m_CurrentUnit;

        /// <summary>
        /// Private, so the only instance is the one that Instance creates.
        /// </summary>
        private GlobalSetting()
        {

        }

        public static GlobalSetting Instance
        {
            get
            {
                // Created on the first read of Instance; later reads return the same object.
                if (m_Instance == null)
                    m_Instance = new GlobalSetting();
                return m_Instance;
            }
        }

        public void Init(bool FlatMachine, string VendorProduct)
        {
            m_FlatMachine = FlatMachine;
            m_VendorProduct = VendorProduct;
        }

        public bool FlatMachine
        {
            get
            {
                return m_FlatMachine;
            }
        }

        public string VendorProduct
        {
            get { return m_VendorProduct; }
        }

        public UILengthUnit CurrentUnit
        {
            get 
            {
                return m_CurrentUnit;
            }
            set
            {
                m_CurrentUnit = value;
            }
        }
    }
}
