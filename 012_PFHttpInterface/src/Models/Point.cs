namespace PFHttpInterface.Models
{
    /// <summary>
    /// 点位或分辨率
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Not nullable, so a missing X or Y binds as 0 and goes unnoticed.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
    }
}
