/*
 * Link declarations keyed by link key, and a map from each link name to its key. Both use
 * case-sensitive keys.
 */
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public class LinkDeclarations
    {
        public Dictionary<string, LinkDeclaration> DeclarationsByKey { get; } = new Dictionary<string, LinkDeclaration>();
        public Dictionary<string, string> KeyByName { get; } = new Dictionary<string, string>();
    }
}
