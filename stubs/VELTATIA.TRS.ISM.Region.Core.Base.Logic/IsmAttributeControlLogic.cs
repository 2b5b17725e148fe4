// Stand-in for the ISM host's base attribute control logic, which a region's logic derives from.
namespace VELTATIA.TRS.ISM.Region.Core.Base.Logic
{
    using System.Collections.Generic;
    using VELTATIA.TRS.Common.Region.Core.Base.Interface;

    /// <summary>
    /// Ism attribute control logic
    /// </summary>
    public abstract class IsmAttributeControlLogic
    {
        /// <summary>
        /// The keys of the node groups recorded while filtering
        /// </summary>
        protected List<string> _nodeGroups = new List<string>();

        /// <summary>
        /// Filters the ectd metadata.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <returns>Whether the metadata is shown.</returns>
        public abstract bool FilterEctdMetadata(IEctdMetadata metadata);
    }
}
