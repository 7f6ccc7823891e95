/*
 * A plain property bag for one channel: an ID, an original and a current name, and an original
 * value kept as a string beside a current byte value.
 */
namespace SolteBex.Model
{
    public class ChannelInfo
    {
        public ChannelInfo()
        {
        }

        public int Id
        {
            get;set;
        }

        public string OriginalName
        {
            get;set;
        }

        public string Name
        {
            get;set;
        }

        public string OriginalValue
        {
            get;set;
        }

        public byte Value
        {
            get;set;
        }
    }
}
