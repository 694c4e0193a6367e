/*
 * Validates a surface point container before import by capping how many points its P array may
 * hold.
 */
using FluentValidation;
using LandXmlLib.LandXMLClasses.Surfaces.Points;
namespace LandXmlLib.Validator
{
    internal class PntsValidator : AbstractValidator<Pnts>
    {
        private const int MaxNumPnts = 2097152;

        /// <summary>
        /// The length rule runs only once P is non-null, so a null array yields one failure instead
        /// of a null dereference; LessThan(2097152) allows at most 2097151 points.
        /// </summary>
        internal PntsValidator() => RuleFor(x => x.P).NotNull().DependentRules(() => RuleFor(x => x.P.Length).LessThan(MaxNumPnts).WithMessage("Import Failed: LandXML Surface should contain less than 2 million surface points."));
    }
}
