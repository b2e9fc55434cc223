/*
 * Holds the specification of one power supply model as an XmlSerializer-mapped record, with each
 * property stored in an XML element of the same name. CopyModel uses reflection to copy every
 * public property of a source onto the same-named property of a target. Name, OldName and PowerId
 * are excluded, so the target keeps those three values and takes the source's other settings.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace FenleNex
{
    /// <summary>
    /// XmlRoot only applies when a Power is the document root; inside Powers the list's element
    /// name is used instead.
    /// </summary>
    [XmlRoot("Power")]
    public class Power
    {
        [XmlElement("Name")]
        public string Name { get; set; } = "";
        [XmlElement("OldName")]
        public string OldName { get; set; } = "";
        [XmlElement("WorkModel")]
        public string WorkModel { get; set; } = "";
        [XmlElement("MinVoltage")]
        public int MinVoltage { get; set; } = 0;
        [XmlElement("MaxVoltage")]
        public int MaxVoltage { get; set; } = 0;
        [XmlElement("RatedPower")]
        public int RatedPower { get; set; } = 0;
        [XmlElement("PowerId")]
        public string PowerId { get; set; } = "";
        [XmlElement("MinCurrent")]
        public int MinCurrent { get; set; } = 0;
        [XmlElement("MaxCurrent")]
        public int MaxCurrent { get; set; } = 0;
        /// <summary>
        /// The ISSupport values are ints defaulting to 0 rather than bools, so they serialize as
        /// numbers.
        /// </summary>
        [XmlElement("ISSupportEmg")]
        public int ISSupportEmg { get; set; } = 0;
        [XmlElement("ISSupportFading")]
        public int ISSupportFading { get; set; } = 0;
        [XmlElement("ISSupportCorridor")]
        public int ISSupportCorridor { get; set; } = 0;
        [XmlElement("ISSupportTimeLight")]
        public int ISSupportTimeLight { get; set; } = 0;
        [XmlElement("ISSupportPart251_2_3")]
        public int ISSupportPart251_2_3 { get; set; } = 0;
        [XmlElement("ISSupportDALI")]
        public int ISSupportDALI { get; set; } = 0;
        [XmlElement("ISSupportD4I")]
        public int ISSupportD4I { get; set; } = 0;
        [XmlElement("ISSupportDT8")]
        public int ISSupportDT8 { get; set; } = 0;
        [XmlElement("ISSupportPush")]
        public int ISSupportPush { get; set; } = 0;
        [XmlElement("ISSupportOutOverTemp")]
        public int ISSupportOutOverTemp { get; set; } = 0;
        [XmlElement("ISSupportInsideOverTemp")]
        public int ISSupportInsideOverTemp { get; set; } = 0;
        [XmlElement("ISSupport10VModel")]
        public int ISSupport10VModel { get; set; } = 0;
        [XmlElement("ISSupportEdit10VModel")]
        public int ISSupportEdit10VModel { get; set; } = 0;
        [XmlElement("ISSupportOnoffModel")]
        public int ISSupportOnoffModel { get; set; } = 0;
        [XmlElement("ISSupportTimeSegModel")]
        public int ISSupportTimeSegModel { get; set; } = 0;
        [XmlElement("ISSupportDimmingCurve")]
        public int ISSupportDimmingCurve { get; set; } = 0;
        [XmlElement("ISSupportConstV")]
        public int ISSupportConstV { get; set; } = 0;

        /// <summary>
        /// Neither argument may be null, because GetType on a null reference throws before any
        /// copying starts.
        /// </summary>
        public static void CopyModel(Power target,Power source)
        {
            Type targetType = target.GetType();
            Type sourceType = source.GetType();
            // Only public properties are found, so the public ones of the source's runtime type
            // are the ones copied.
            PropertyInfo[] propertyInfos = sourceType.GetProperties();
            foreach (var pInfo in propertyInfos)
            {
                // The property is looked up by name on the target's runtime type, and a source
                // property with no match there is skipped.
                var pInfoTarget = targetType.GetProperty(pInfo.Name);
                if (pInfoTarget != null)
                {
                    if (pInfo.Name == "Name" || pInfo.Name == "OldName" || pInfo.Name == "PowerId")
                    {
                        continue;
                    }
                    try
                    {
                        // Any exception from SetValue is swallowed, so that property keeps its old
                        // value and copying continues.
                        pInfoTarget.SetValue(target, pInfo.GetValue(source));
                    }
                    catch
                    {

                    }
                }
            }
        }
    }
}
