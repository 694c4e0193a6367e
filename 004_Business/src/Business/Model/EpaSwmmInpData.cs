/*
 * Gathers every parsed part of one model into a single object, and the constructor creates all of
 * these parts together.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    // Data refers to the entire model.
    // Most applications only need one EpaSwmmInpData.
    // Multiple EpaSwmmInpData would be useful when comparing
    // models, such as scenario comparison.
    public class EpaSwmmInpData
    {
        public NameManager NameManager { get; private set; }
        public Title Title { get; private set; }
        public Options Options { get; private set; }
        public ParseStats Stats { get; private set; }
        public NodeData NodeData { get; private set; }
        public LinkData LinkData { get; private set; }
        public Model.Global.GlobalData GlobalData { get; private set; }
        public Model.Subcatchments.SubcatchmentData SubcatchmentData { get; private set; }

        /// <summary>
        /// Unlike the other parts, LinkDeclarations has a public setter and is not created by the
        /// constructor, so it stays null until a caller assigns it.
        /// </summary>
        public Model.Links.LinkDeclarations LinkDeclarations { get; set; }

        public EpaSwmmInpData()
        {
            this.NameManager = new NameManager();
            this.Title = new Title();
            this.Options = new Options();
            this.Stats = new ParseStats();
            // NodeData is given this same NameManager instance, so node data and link naming work
            // against one name registry.
            this.NodeData = new NodeData(this.NameManager);
            this.LinkData = new LinkData();
            this.GlobalData = new GlobalData();
            this.SubcatchmentData = new SubcatchmentData();
        }
    }
}
