/*
 * Named pattern: a format value plus a list of factors that starts empty.
 */
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Pattern
    {
	    public string Name { get; set; }

	    public PatternFormat Format { get; set; }

	    public List<double> Factors { get; set; } = new List<double>();
	}
}
