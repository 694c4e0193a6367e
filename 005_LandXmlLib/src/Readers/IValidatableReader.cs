/*
 * Declares a read that takes an IReaderValidator, which collects ValidationResults.
 */
namespace LandXmlLib.Readers;

public interface IValidatableReader
{
    void ValidatedRead(IReaderValidator validator);
}
