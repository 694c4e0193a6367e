namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    // Names as the AEP column of the ARR temporal pattern CSVs writes them (read ignoring case)
    public enum AepGroup
    {
        Invalid,
        Frequent,
        Intermediate,
        Rare,
        VeryRare
    }
}
