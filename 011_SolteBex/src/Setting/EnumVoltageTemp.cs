/*
 * Holds the EnumVoltageTemp codes. The two #define symbols apply only to this file, and no member
 * has the value 4.
 */
#define OPEN_TEMP_VOLT
#define OPEN_EPSON
using System.Windows.Forms;
using SolteBex.Model;

namespace SolteBex.Setting
{
    public enum EnumVoltageTemp
    {
        VoltageCurrent = 0,//电压采样值   
        PulseWidth = 1,//脉冲增量        
        VoltageAjust = 2,//电压微调值     
        VoltageBase = 3,//基础电压        
        TemperatureCur = 5,//温度采样值  
        TemperatureSet = 6,//温度设定值  
        TemperatureCur2 = 7//温度采样值2
    }
}
