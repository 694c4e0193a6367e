/*
 * Holds the spatial project's state: a list of location projects, empty at construction and
 * emptied in place by Clear.
 */
using System.Collections.Generic;

namespace ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models
{
    public class ArrSpatialProject
    {
        public ArrSpatialProject()
        {
            LocationProjects = new List<LocationProjectItem>();
        }

        public List<LocationProjectItem> LocationProjects { get; set; }

        public void Clear()
        {
            LocationProjects.Clear();
        }
    }
}
