/*
 * Decides, item by item, whether metadata is kept for Japan. Titles, identifiers, param and raw
 * submission-date items are dropped, and unlisted names are kept. Property name/value pairs are
 * kept only for submission date, type and number. A kept Property Name records its node group key
 * in the inherited _nodeGroups, so the matching Property Value is kept only when its name was
 * filtered first.
 */
namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic
{
    using VELTATIA.TRS.Common.Region.Core.Base.Interface;
    using System;

    /// <summary>
    /// Ism attribute control logic
    /// </summary>
    /// <seealso cref="VELTATIA.TRS.ISM.Region.Core.Base.Logic.IsmAttributeControlLogic" />
    public class IsmAttributeControlLogic:VELTATIA.TRS.ISM.Region.Core.Base.Logic.IsmAttributeControlLogic
    {
        private const string JP = "JP";

        /// <summary>
        /// Filters the ectd metadata.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <returns></returns>
        public override bool FilterEctdMetadata(IEctdMetadata metadata)
        {
            switch (metadata.MetadataName)
            {
                case "param":
                case "Document Content Title":
                case "Content Block Title":
                case "Title":
                case "Document Id":
                case "submission-date":
                    return false;
                case "Property Name":
                    switch (metadata.MetadataValue)
                    {
                        case "submission-date":
                        case "submission-type":
                        case "submission-number":
                            // Remembering the group key lets the Property Value case below accept
                            // the value that belongs to this name.
                            _nodeGroups.Add(metadata.NodeGroupKey.Value.ToString());
                            return true;
                        default:
                            return false;
                    }
                case "Property Value":
                    if (_nodeGroups.Contains(metadata.NodeGroupKey.Value.ToString())) return true;
                    return false;
            }

            return true;
        }
    }
}
