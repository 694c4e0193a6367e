/*
 * Buildup settings for one land use and pollutant pair: three coefficients, a per-unit basis and a
 * numeric code for the function type.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Buildup
    {
        /// <summary>
        /// Plain concatenation with no separator, so Res and TSS give ResTSS.
        /// </summary>
        public string Id { get { return Landuse + Pollutant; } }
        public string Landuse { get; set; }
        public string Pollutant { get; set; }
        public BuildupFunctionType FuncType { get; set; }
        /// <summary>
        /// Pow gives 1, Exp 2 and Sat 3. Any other type gives 0.
        /// </summary>
        public int BldTypeXp {  get { switch (FuncType) { case BuildupFunctionType.Pow:return 1; case BuildupFunctionType.Exp:return 2; case BuildupFunctionType.Sat:return 3; default:return 0; } } }
        public double C1 { get; set; }
        public double C2 { get; set; }
        public double C3 { get; set; }
        public BuildupPerUnit PerUnit { get; set; }


    }
}
