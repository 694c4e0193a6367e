/*
 * Dry-weather flow at a node: its type, base value and up to four pattern names.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes
{
    public class Dwf : NamedObject
    {
        /// <summary>
        /// Joins node and type with an underscore, so J1 and FLOW give J1_FLOW. NodeData uses it to
        /// keep one entry per node and type.
        /// </summary>
        public string Id { get { return Name + "_" + Type; } }
        public string Type { get; set; }
        public double Base { get; set; }
        public string Pat1 { get; set; }
        public string Pat2 { get; set; }
        public string Pat3 { get; set; }
        public string Pat4 { get; set; }
    }   
}
