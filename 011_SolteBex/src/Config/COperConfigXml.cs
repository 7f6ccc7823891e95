using SolteBex.Setting;
using SolteBex.Core;
using SolteBex.Main;
using SolteBex.PMCore;
using System.Windows.Forms;
using System.Xml.Serialization;
using SolteBex.PublicClass.PublicSetting;
using SolteBex.AdvSetting;
using System.Data.SqlClient;
using SolteBex.AdvSetting.Material;
using SolteBex.Common;
using SolteBex.Preview;
using SolteBex.CWL_SQLClass;


namespace SolteBex.Config
{
}
