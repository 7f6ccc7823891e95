using SolteBex;
using FactoryWriter;

namespace FactoryWrite.Custom
{
    /// <summary>
    /// The per-model part of the factory tool, made by FactoryWriteCustomFactory for the main
    /// window and its parameters.
    /// </summary>
    public class FactoryWriteCustomBase
    {
        /// <summary>
        /// Subclasses reach the main window and its parameters only through these two fields; the
        /// base keeps no other state.
        /// </summary>
        protected PrinterWrite m_MainForm;
        protected AllParam m_AllParam;

        public FactoryWriteCustomBase(PrinterWrite mainForm, AllParam allParam)
        {
            m_MainForm = mainForm;
            m_AllParam = allParam;
        }
    }

    /// <summary>
    /// The model classes only pass their arguments on to the base and add no behaviour of their
    /// own.
    /// </summary>
    public class FactoryWriteCustomFluency : FactoryWriteCustomBase
    {
        public FactoryWriteCustomFluency(PrinterWrite mainForm, AllParam allParam) : base(mainForm, allParam) { }
    }

    public class FactoryWriteCustomHumanFlat : FactoryWriteCustomBase
    {
        public FactoryWriteCustomHumanFlat(PrinterWrite mainForm, AllParam allParam) : base(mainForm, allParam) { }
    }

    public class FactoryWriteCustomZennoVikFlat : FactoryWriteCustomBase
    {
        public FactoryWriteCustomZennoVikFlat(PrinterWrite mainForm, AllParam allParam) : base(mainForm, allParam) { }
    }
}
