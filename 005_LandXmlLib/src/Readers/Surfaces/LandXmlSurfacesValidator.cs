/*
 * Collects validation results for surface pocos, keyed by element name; only Pnts has a rule.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using LandXmlLib.LandXMLClasses.Surfaces.Points;
using LandXmlLib.Validator;

namespace LandXmlLib.Readers.Surfaces;

/// <summary>
///     Validates the surface objects read, by the name of their element.
/// </summary>
public class LandXmlSurfacesValidator : IReaderValidator
{
    private readonly PntsValidator _pntsValidator = new PntsValidator();

    public IList<ValidationResult> ValidationResults { get; } = new List<ValidationResult>();

    public void Validate(string validatorName, object obj)
    {
        switch (validatorName)
        {
            case "Pnts":
                // One result is appended for each Pnts element, and results accumulate across
                // every read that shares this instance.
                ValidationResults.Add(_pntsValidator.Validate((Pnts)obj));
                break;
        }
    }
}
