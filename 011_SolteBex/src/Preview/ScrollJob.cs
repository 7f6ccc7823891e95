using System.Collections.Generic;
using SolteBex.JobListView;

namespace SolteBex.Preview
{
    /// <summary>The jobs of one head laid out down a strip of material.</summary>
    public class ScrollJob
    {
        public List<UIJob> JobList = new List<UIJob>();
        /// <summary>Width of the material; job sizes and margins are in the same unit.</summary>
        public float MaterialWidth;
        /// <summary>Gap between two jobs down the strip.</summary>
        public float YInterval;
    }

    /// <summary>The strips of the two heads, index 0 and 1.</summary>
    public class DoubleScrollJob
    {
        public List<ScrollJob> ScrollJobList = new List<ScrollJob> { new ScrollJob(), new ScrollJob() };
    }
}
