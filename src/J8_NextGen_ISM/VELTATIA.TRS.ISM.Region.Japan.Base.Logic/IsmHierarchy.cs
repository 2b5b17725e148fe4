/*
 * Fills the Japanese ISM hierarchy table. SetCustomTable adds seven Japan-specific columns.
 * AddValueMetaData takes one row and all of that row's metadata items, grouped by node group key,
 * and writes each item into a column chosen from its name. List-like attributes such as product,
 * substance or dosage form are gathered in newline-terminated strings and stored at the end.
 * Submission date, type and number arrive as separate Property Name and Property Value items,
 * which are paired through JPProperty and written after all groups are read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VELTATIA.TRS.Common.Region.Core.Base.Interface;
using VELTATIA.TRS.ISM.Region.Core.Base.Logic;

namespace VELTATIA.TRS.ISM.Region.Japan.Base.Logic
{
    /// <summary>
    /// ISM hierarchy
    /// </summary>
    /// <seealso cref="VELTATIA.TRS.ISM.Region.Core.Base.Logic.IsmHierarchy" />
    public class IsmHierarchy:VELTATIA.TRS.ISM.Region.Core.Base.Logic.IsmHierarchy
    {
        /// <summary>
        /// The application number
        /// </summary>
        private const string APPLICATION_NUMBER = "Application Number";
        /// <summary>
        /// The submission type
        /// </summary>
        private const string SUBMISSION_TYPE = "Submission Type";
        /// <summary>
        /// The application type
        /// </summary>
        private const string APPLICATION_TYPE = "Application Type";
        /// <summary>
        /// The submission date
        /// </summary>
        private const string SUBMISSION_DATE = "Submission Date";
        /// <summary>
        /// The product name
        /// </summary>
        private const string PRODUCT_NAME = "Product Name";
        /// <summary>
        /// The related sequence
        /// </summary>
        private const string RELATED_SEQUENCE = "Related Sequence";
        /// <summary>
        /// The type
        /// </summary>
        private const string TYPE = "Type";
        /// <summary>
        /// The product
        /// </summary>
        private const string PRODUCT = "Product";
        /// <summary>
        /// The product type
        /// </summary>
        private const string PRODUCT_TYPE = "Product Type";
        /// <summary>
        /// The substance
        /// </summary>
        private const string SUBSTANCE = "Substance";
        /// <summary>
        /// The substance manufacturer
        /// </summary>
        private const string SUBSTANCE_MANUFACTURER = "Substance Manufacturer";
        /// <summary>
        /// The manufacturer
        /// </summary>
        private const string MANUFACTURER = "Manufacturer";
        /// <summary>
        /// The product manufacturer
        /// </summary>
        private const string PRODUCT_MANUFACTURER = "Product Manufacturer";
        /// <summary>
        /// The dosage form
        /// </summary>
        private const string DOSAGE_FORM = "Dosage Form";
        /// <summary>
        /// The dosage strength
        /// </summary>
        private const string DOSAGE_STRENGTH = "Dosage Strength";
        /// <summary>
        /// The excipient
        /// </summary>
        private const string EXCIPIENT = "Excipient";
        /// <summary>
        /// The novel excipient
        /// </summary>
        private const string NOVEL_EXCIPIENT = "Novel Excipient";
        /// <summary>
        /// The indication
        /// </summary>
        private const string INDICATION = "Indication";
        /// <summary>
        /// The submission dateval
        /// </summary>
        private const string SUBMISSION_DATEVAL = "submission-date";
        /// <summary>
        /// The submission typeval
        /// </summary>
        private const string SUBMISSION_TYPEVAL = "submission-type";
        /// <summary>
        /// The submission numberval
        /// </summary>
        private const string SUBMISSION_NUMBERVAL = "submission-number";
        /// <summary>
        /// The sequence
        /// </summary>
        private const string SEQUENCE = "Sequence";
        /// <summary>
        /// The ectd number
        /// </summary>
        private const string ECTD_NUMBER = "ECTD Number";
        /// <summary>
        /// The submission number
        /// </summary>
        private const string SUBMISSION_NUMBER = "Submission Number";
        /// <summary>
        /// The applicant
        /// </summary>
        private const string APPLICANT = "Applicant";
        /// <summary>
        /// The selected fd file
        /// </summary>
        private const string SELECTED_FD_FILE = "Selected FD File";
        /// <summary>
        /// The brand name
        /// </summary>
        private const string BRAND_NAME = "Brand Name";
        /// <summary>
        /// The generic name
        /// </summary>
        private const string GENERIC_NAME = "Generic Name";
        /// <summary>
        /// The generic name META
        /// </summary>
        private const string GENERIC_NAME_META = "generic-name";
        /// <summary>
        /// The property name
        /// </summary>
        private const string PROPERTY_NAME = "Property Name";
        /// <summary>
        /// The property value
        /// </summary>
        private const string PROPERTY_VALUE = "Property Value";
        /// <summary>
        /// The brand name META
        /// </summary>
        private const string BRAND_NAME_META = "brand-name";
        /// <summary>
        /// The applicant META
        /// </summary>
        private const string APPLICANT_META = "applicant";

        /// <summary>
        /// Sets the custom table.
        /// </summary>
        /// <param name="table">The table.</param>
        public override void SetCustomTable(DataTable table)
        {
            // Adds the columns AddValueMetaData writes for Japan: submission number, type and
            // date, applicant, selected FD file, brand name and generic name. Product, Substance
            // and the other columns it sets at the end are not added here, so the table must
            // already hold them.
            IsmUtility util = new IsmUtility();
            util.AddTableColumn(table, IsmHierarchy.SUBMISSION_NUMBER);
            util.AddTableColumn(table, IsmHierarchy.SUBMISSION_TYPE);
            util.AddTableColumn(table, IsmHierarchy.SUBMISSION_DATE);
            util.AddTableColumn(table, IsmHierarchy.APPLICANT);
            util.AddTableColumn(table, IsmHierarchy.SELECTED_FD_FILE);
            util.AddTableColumn(table, IsmHierarchy.BRAND_NAME);
            util.AddTableColumn(table, IsmHierarchy.GENERIC_NAME);

        }

        /// <summary>
        /// Adds the eCTD data in productData.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="nodeGroups">The node groups.</param>
        public override void AddValueMetaData(DataRow row, SortedList<long, List<IEctdMetadata>> nodeGroups)
        {
            // Product, substance and the other accumulators written at the end hold
            // newline-terminated entries, for example "A\n" then "A\nB\n". They stay empty when no
            // item of their kind appears.
            string product = string.Empty;
            string substance = string.Empty;
            string dosageForm = string.Empty;
            string dosageStrength = string.Empty;
            string excipient = string.Empty;
            string novelExcipient = string.Empty;
            string indication = string.Empty;
            string type = string.Empty;
            string substanceManufacturer = string.Empty;

            // Holds keys of items already handled, in the form sequence:group size:name:value. The
            // list lives only for this call, so duplicates are not tracked across rows.
            ArrayList list = new ArrayList();
            IsmUtility util = new IsmUtility();
            // Pairs Property Name and Property Value items by node group key, because the two
            // halves of one submission property sit in the same group but may come in either
            // order.
            Hashtable htRemainingProperties = new Hashtable();
            // Groups are visited in ascending node group key order, since SortedList keeps its
            // values sorted by key. Items inside a group are visited in list order.
            foreach (var nodes in nodeGroups.Values)
            {

                foreach (var metadata in nodes)
                {
                    string key = metadata.MetadataName;
                    // key starts as the metadata name and may be redirected below depending on the
                    // other items in the group. The duplicate check still uses the original name.
                    if (key == MANUFACTURER)
                    {
                        if (nodes.Any(x => x.MetadataName == SUBSTANCE && !String.IsNullOrEmpty(x.MetadataValue)))
                        {
                            // A Manufacturer in a group that also has a non-empty Substance
                            // becomes a Substance Manufacturer when that column exists. Otherwise
                            // it stays Manufacturer and goes to Product Manufacturer.
                            if (row.Table.Columns.Contains(SUBSTANCE_MANUFACTURER)) key = SUBSTANCE_MANUFACTURER;
                        }
                    }
                    else if (key == PRODUCT)
                    {
                        if (!nodes.Any(x => x.MetadataName == MANUFACTURER))
                        {
                            // A Product with no Manufacturer in its group is written as Product
                            // Name when that column exists, instead of being added to the product
                            // list.
                            if (row.Table.Columns.Contains(PRODUCT_NAME)) key = PRODUCT_NAME;
                        }
                    }
                    // Skips an item already seen with the same sequence, group size, name and
                    // value, e.g. "0001:3:Substance:X" a second time. Items whose value is
                    // submission-date or submission-type are never skipped, so those Property Name
                    // items always reach the pairing code. Reading row[SEQUENCE] throws if the
                    // row's table has no Sequence column.
                    if (metadata.MetadataValue != SUBMISSION_DATEVAL &&
                        metadata.MetadataValue != SUBMISSION_TYPEVAL &&
                        list.Contains(row[SEQUENCE].ToString()+":"+nodes.Count+":"+ metadata.MetadataName + ":" + metadata.MetadataValue)) continue;
                    // The key is recorded even for the exempt values, so the list grows by one key
                    // per item processed.
                    list.Add(row[SEQUENCE].ToString() + ":" + nodes.Count + ":" + metadata.MetadataName + ":" + metadata.MetadataValue);
                    switch (key)
                    {
                        case APPLICATION_NUMBER:
                            util.AddValue(row, IsmHierarchy.APPLICATION_NUMBER, metadata.MetadataValue, true);
                            break;
                        case APPLICATION_TYPE:
                            util.AddValue(row, IsmHierarchy.APPLICATION_TYPE, metadata.MetadataValue, false);
                            break;
                        case SUBMISSION_TYPE:
                            util.AddValue(row, IsmHierarchy.SUBMISSION_TYPE, metadata.MetadataValue, true);
                            break;
                        case SUBMISSION_DATE:
                            util.AddValue(row, IsmHierarchy.SUBMISSION_DATE, metadata.MetadataValue, false);
                            break;
                        case PRODUCT_NAME:
                            util.AddValue(row, IsmHierarchy.PRODUCT_NAME, metadata.MetadataValue, true);
                            break;
                        case RELATED_SEQUENCE:
                            util.AddValue(row, IsmHierarchy.RELATED_SEQUENCE, metadata.MetadataValue, false);
                            break;
                        case TYPE:
                            // Type, excipient, novel excipient and indication entries are appended
                            // without the whole-entry check used for product and substance.
                            // Repeats that differ in group size therefore survive.
                            type = type + metadata.MetadataValue + "\n";
                            break;
                        case PRODUCT:
                            // Wrapping both sides in newlines matches whole entries only. With
                            // product "A\nAB\n", value "A" finds "\nA\n" and is skipped. Value "B"
                            // is not found in "\nA\nAB\n" and is appended.
                            if (("\n" + product).IndexOf("\n" + metadata.MetadataValue + "\n") < 0) product = product + metadata.MetadataValue + "\n";
                            break;
                        case PRODUCT_TYPE:
                            util.AddValue(row, IsmHierarchy.PRODUCT_TYPE, metadata.MetadataValue, true);
                            break;
                        case SUBSTANCE:
                            if (("\n" + substance).IndexOf("\n" + metadata.MetadataValue + "\n") < 0) substance = substance + metadata.MetadataValue + "\n";
                            break;
                        case SUBSTANCE_MANUFACTURER:
                            if (("\n" + substanceManufacturer).IndexOf("\n" + metadata.MetadataValue + "\n") < 0) substanceManufacturer = substanceManufacturer + metadata.MetadataValue + "\n";
                            break;
                        case MANUFACTURER:
                            // Manufacturers are checked against the Product Manufacturer cell's
                            // current text with the same whole-entry match. They are dropped when
                            // the table has no such column.
                            if (row.Table.Columns.Contains(PRODUCT_MANUFACTURER) &&
                                ("\n" + row[PRODUCT_MANUFACTURER]).IndexOf("\n" + metadata.MetadataValue + "\n") < 0)
                                util.AddValue(row, IsmHierarchy.PRODUCT_MANUFACTURER, metadata.MetadataValue, true);
                            break;
                        case DOSAGE_FORM:
                            if (("\n" + dosageForm).IndexOf("\n" + metadata.MetadataValue + "\n") < 0) dosageForm = dosageForm + metadata.MetadataValue + "\n";
                            break;
                        case DOSAGE_STRENGTH:
                            if (("\n" + dosageStrength).IndexOf("\n" + metadata.MetadataValue + "\n") < 0) dosageStrength = dosageStrength + metadata.MetadataValue + "\n";
                            break;
                        case EXCIPIENT:
                            excipient = excipient + metadata.MetadataValue + "\n";

                            break;
                        case NOVEL_EXCIPIENT:
                            novelExcipient = novelExcipient + metadata.MetadataValue + "\n";

                            break;
                        case INDICATION:
                            indication = indication + metadata.MetadataValue + "\n";
                            break;
                        // Only the three submission property names are recorded; any other
                        // Property Name is ignored. If the value half of the group arrived first,
                        // the existing pair gets its name filled in.
                        case PROPERTY_NAME:
                            switch (metadata.MetadataValue)
                            {
                                case SUBMISSION_DATEVAL:
                                case SUBMISSION_TYPEVAL:
                                case SUBMISSION_NUMBERVAL:
                                    if (htRemainingProperties.ContainsKey(metadata.NodeGroupKey.Value.ToString()))
                                    {
                                        var jp = htRemainingProperties[metadata.NodeGroupKey.Value.ToString()] as JPProperty;
                                        jp.PropertyName = metadata.MetadataValue;
                                    }
                                    else
                                    {
                                        htRemainingProperties.Add(metadata.NodeGroupKey.Value.ToString(), new JPProperty(metadata.MetadataValue, null));
                                    }
                                    break;
                            }
                            break;
                        // A Property Value is stored whatever its name. It is only written later
                        // if its pair ends up named as one of the three submission properties.
                        case PROPERTY_VALUE:
                            if (htRemainingProperties.Contains(metadata.NodeGroupKey.Value.ToString()))
                            {
                                var jp = htRemainingProperties[metadata.NodeGroupKey.Value.ToString()] as JPProperty;
                                jp.PropertyValue = metadata.MetadataValue;
                            }
                            else
                            {
                                htRemainingProperties.Add(metadata.NodeGroupKey.Value.ToString(), new JPProperty(null, metadata.MetadataValue));
                            }
                            break;
                        case SELECTED_FD_FILE:
                            util.AddValue(row, IsmHierarchy.SELECTED_FD_FILE, metadata.MetadataValue, true);
                            break;
                        case BRAND_NAME_META:
                            util.AddValue(row, IsmHierarchy.BRAND_NAME, metadata.MetadataValue, true);
                            break;
                        case GENERIC_NAME_META:
                            util.AddValue(row, IsmHierarchy.GENERIC_NAME, metadata.MetadataValue, true);
                            break;
                        case APPLICANT_META:
                            util.AddValue(row, IsmHierarchy.APPLICANT, metadata.MetadataValue, true);
                            break;
                        // Every other name, including names not declared in this class, is passed
                        // to AddValue with the metadata name as the column.
                        default:
                            util.AddValue(row, key, metadata.MetadataValue, true);
                            break;
                    }

                }
            }

            // Pairs are processed in ascending string order of their values. A pair whose value is
            // null sorts before all others.
            foreach (var property in htRemainingProperties.Values.OfType<JPProperty>().OrderBy(x=>x.PropertyValue))
            {
                // A pair with neither half set writes nothing. A pair with a value but no name
                // matches no case. A named pair with no value is still passed to AddValue with a
                // null value.
                if (property.PropertyName != null || property.PropertyValue != null)
                {
                    switch (property.PropertyName)
                    {
                        case SUBMISSION_NUMBERVAL:
                            util.AddValue(row, IsmHierarchy.SUBMISSION_NUMBER, property.PropertyValue, true);
                                break;
                        case SUBMISSION_TYPEVAL:
                            util.AddValue(row, IsmHierarchy.SUBMISSION_TYPE, property.PropertyValue, true);
                                break;
                        case SUBMISSION_DATEVAL:
                            util.AddValue(row, IsmHierarchy.SUBMISSION_DATE, property.PropertyValue, true);
                        break;
                    }
                }
            }

            // The collected lists overwrite these cells, with an empty string when nothing was
            // found. Each column must exist in the table, or the DataRow indexer throws.
            row[PRODUCT] = product;
            row[SUBSTANCE] = substance;
            row[SUBSTANCE_MANUFACTURER] = substanceManufacturer;
            row[DOSAGE_FORM] = dosageForm;
            row[DOSAGE_STRENGTH] = dosageStrength;
            row[EXCIPIENT] = excipient;
            row[NOVEL_EXCIPIENT] = novelExcipient;
            row[INDICATION] = indication;
        }
    }

    /// <summary>
    /// Japanese submission property name and value pair
    /// </summary>
    public class JPProperty
    {
        /// <summary>
        /// The property name
        /// </summary>
        private string _propertyName;
        /// <summary>
        /// The property value
        /// </summary>
        private string _propertyValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="JPProperty"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        public JPProperty(string propertyName, string propertyValue)
        {
            
            // Either half may be null at creation. AddValueMetaData fills the missing half through
            // the property setters once the other item of the same node group is read.
            _propertyName = propertyName;
            _propertyValue = propertyValue;
        }
        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>
        /// The name of the property.
        /// </value>
        public string PropertyName
        {
            get { return _propertyName; }
            set{ _propertyName = value; }
        }
        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>
        /// The property value.
        /// </value>
        public string PropertyValue
        {
            get { return _propertyValue; }
            set { _propertyValue = value; }
        }
    }
}
