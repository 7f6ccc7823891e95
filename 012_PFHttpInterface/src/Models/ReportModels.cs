/*
 * Report models: a Home holding a direction string, the Status values a job takes, and the
 * PrinterEvent values.
 */
namespace PFHttpInterface.Models
{
    public class Home
    {
        public string Direction { get; set; }
    }

    /// <summary>
    /// Members are numbered from 0 in declaration order, so reordering changes their numeric
    /// values.
    /// </summary>
    public enum Status
    {
        Printing,
        Finished,
        Preparing,
        Canceled,
        Error,
    }

    public enum PrinterEvent
    {
        PowerOff,
        Ready,
        Error,
        Warning,
        Busy,
        Pause,
        Aborting,
        Moving,
        Cleaning,
        Measuring,
        Initializing,
        Updating,
        Offline,
    }
}
