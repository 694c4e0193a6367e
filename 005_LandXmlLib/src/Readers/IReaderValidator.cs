using System.Collections.Generic;

using FluentValidation.Results;

namespace LandXmlLib.Readers;

/// <summary>
/// FluentValidation results are exposed here; Validate selects a validator by its name.
/// </summary>
public interface IReaderValidator
{
    IList<ValidationResult> ValidationResults { get; }

    /// <summary>
    ///     Validates the specified validator name.
    /// </summary>
    /// <param name="validatorName">Name of the validator.</param>
    /// <param name="obj">The object.</param>
    void Validate(string validatorName, object obj);
}
