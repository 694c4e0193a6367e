/*
 * Groups the model's conduits, orifices, weirs and pumps by link key into LinkDeclaration entries,
 * names each group through the NameManager and numbers the links inside it. Load rebuilds
 * data.LinkDeclarations from scratch, adding conduits first and the other link kinds after them. A
 * group holding one conduit keeps a unique conduit name. A group that gains a second link, or that
 * is started by any non-conduit link, becomes a multilink named from its from and to nodes.
 */
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public static class LinkDeclarationsLoaderHelper
    {
        /// <summary>
        /// Extension form of Load that returns the same data object, so calls can be chained.
        /// </summary>
        public static EpaSwmmInpData LoadDeclarations(this EpaSwmmInpData data)
        {
            var loader=new LinkDeclarationsLoader(data);
            loader.Load();
            return data;
        }
    }

    public class LinkDeclarationsLoader
    {
        EpaSwmmInpData _data;
        LinkDeclarations _decls;
        public LinkDeclarationsLoader(EpaSwmmInpData data)
        {
            _data = data;
        }
        public void Load()
        {
            Init();
            AddDeclarations(_data.LinkData.ConduitsByName, false);
            AddDeclarations(_data.LinkData.OrificesByName, true);
            AddDeclarations(_data.LinkData.WeirsByName, true);
            AddDeclarations(_data.LinkData.PumpsByName, true);
        }

        /// <summary>
        /// Replaces any earlier declarations, so running Load again does not add links twice.
        /// </summary>
        private void Init()
        {
            _data.LinkDeclarations=new LinkDeclarations();
            _decls = _data.LinkDeclarations;
        }

        private void AddDeclarations<T>(Dictionary<string,T> source, bool forceMultiLink) where T:LinkObject
        {
            foreach (var s in source.Values) { AddDeclaration(s, forceMultiLink); }
        }

        /// <summary>
        /// Gno counts the links in the group that have the item's exact runtime type, including the
        /// item itself. The first conduit on a key gets 1 and the second gets 2, while an orifice
        /// joining them gets 1. A repeated link name overwrites its name-to-key entry.
        /// </summary>
        private void AddDeclaration<T>(T item, bool forceMultiLink) where T:LinkObject
        {
            if (!_decls.DeclarationsByKey.ContainsKey(item.Key)) { CreateDeclaration(item, forceMultiLink); }
            _decls.KeyByName[item.Name] = item.Key;
            var decl = _decls.DeclarationsByKey[item.Key];
            decl.AssociatedLinks.Add(item);
            var num = 0;
            foreach(var l in decl.AssociatedLinks)
            {
                if(l.GetType()==item.GetType()) { num++; }
            }
            item.Gno = num;

            if (ShouldConvertToMultilink(decl)) { ConvertToMultilink(decl); }
        }

        /// <summary>
        /// The from and to nodes come from the first link seen for the key. Only a non-multilink
        /// group writes its name back to the link as XpName.
        /// </summary>
        private void CreateDeclaration<T>(T item, bool forceMultiLink) where T:LinkObject
        {
            var decl = new LinkDeclaration();
            decl.FromNode = item.FromNode;
            decl.ToNode = item.ToNode;
            decl.IsMultilink = forceMultiLink;
            if (decl.IsMultilink)
            {
                decl.Name = _data.NameManager.GetMultiLinkName(decl.FromNode, decl.ToNode);
            }
            else
            {
                decl.Name = _data.NameManager.CreateUniqueConduitName(item.Name);
                item.XpName = decl.Name;
            }

            _decls.DeclarationsByKey[item.Key] = decl;
        }

        /// <summary>
        /// A conduit group converts once its second link arrives. Groups started as multilinks are
        /// never renamed here.
        /// </summary>
        private bool ShouldConvertToMultilink(LinkDeclaration decl)
        {
            return (decl.AssociatedLinks.Count > 1 && decl.IsMultilink == false);
        }

        private void ConvertToMultilink(LinkDeclaration decl)
        {
            decl.IsMultilink = true;
            decl.Name = _data.NameManager.GetMultiLinkName(decl.FromNode, decl.ToNode);
        }
    }
}
