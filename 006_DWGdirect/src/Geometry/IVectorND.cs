namespace CADConnect.Geometry
{
    /// <summary>
    /// A vector of any number of dimensions.
    /// </summary>
    public interface IVectorND
    {
        int Dimensions { get; }
        double this[int dimension] { get; set; }
        double SquaredLength();
        double Length();
        IVectorND Normalise();
        double Dot(IVectorND vector);
        bool Equals(IVectorND vector);
    }

    /// <summary>
    /// A point of any number of dimensions.
    /// </summary>
    public interface IPointND
    {
        int Dimensions { get; }
        double this[int dimension] { get; set; }
        double SquaredDistanceTo(IPointND point);
        double DistanceTo(IPointND point);
        bool Equals(IPointND point);
    }
}
