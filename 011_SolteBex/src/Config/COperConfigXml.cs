using SolteBex.Setting;
using SolteBex.Main;
using SolteBex.PMCore;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;
using SolteBex.Preview;


namespace SolteBex.Config
{
}
