/*
 * Holds ten protection sections of a step and compares two such settings member by member.
 * GetValidItemCount adds up what StepTelletiaPrtItem.CountValid reports for each section.
 * FindDifference walks the section properties by reflection and maps each property name to a step
 * change type. It then descends through each section's public properties and fields: scalar
 * members are compared as text and reported as ChangeInfoPrt entries, nested objects are entered
 * under a dotted name, and collections are passed over.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The ATL protection of a step (StepItem.Atl, and StepAtlPrt.Atl for a whole step file), one
    /// section per step type.
    /// </summary>
    public class StepAtlPrtItem
    {
        /// <summary>
        /// Every section starts as a new object, so FindDifference has an object to look into on
        /// both sides unless a caller sets a section to null.
        /// </summary>
        public AtlPrtCCChg CCChg { get; set; } = new AtlPrtCCChg();

        public AtlPrtCCCVChg CCCVChg { get; set; } = new AtlPrtCCCVChg();

        public AtlPrtCCDChg CCDChg { get; set; } = new AtlPrtCCDChg();

        public AtlPrtCVChg CVChg { get; set; } = new AtlPrtCVChg();

        public AtlPrtAtlLead Lead { get; set; } = new AtlPrtAtlLead();

        public AtlPrtAtlOther Other { get; set; } = new AtlPrtAtlOther();

        public AtlPrtAtlRecord Record { get; set; } = new AtlPrtAtlRecord();

        public AtlPrtRest Rest { get; set; } = new AtlPrtRest();

        public AtlPrtSafe Safe { get; set; } = new AtlPrtSafe();

        public AtlPrtWhole Whole { get; set; } = new AtlPrtWhole();

        /// <summary>
        /// How many protection values are set in all sections, counted as StepTelletiaPrtItem counts its own.
        /// </summary>
        public int GetValidItemCount()
        {
            return StepTelletiaPrtItem.CountValid(CCChg) + StepTelletiaPrtItem.CountValid(CCCVChg)
                + StepTelletiaPrtItem.CountValid(CCDChg) + StepTelletiaPrtItem.CountValid(CVChg)
                + StepTelletiaPrtItem.CountValid(Lead) + StepTelletiaPrtItem.CountValid(Other)
                + StepTelletiaPrtItem.CountValid(Record) + StepTelletiaPrtItem.CountValid(Rest)
                + StepTelletiaPrtItem.CountValid(Safe) + StepTelletiaPrtItem.CountValid(Whole);
        }

        /// <summary>
        /// Adds to list each protection value that differs between this setting (the original) and
        /// other (the modified one), section by section: text values compared as they are stored,
        /// the value objects a section holds looked into (not lists).
        /// </summary>
        public void FindDifference(StepAtlPrtItem other, ref List<ChangeInfoPrt> list)
        {
            // list is passed by ref so that a list created here for a null argument reaches the
            // caller.
            if (list == null)
            {
                list = new List<ChangeInfoPrt>();
            }
            // A null other is compared as a newly created setting, so each value here that differs
            // from a new section's default is reported.
            if (other == null)
            {
                other = new StepAtlPrtItem();
            }
            // The ten sections are the only public instance properties of this class, so each pass
            // handles one section, and its property name picks the StepChangeType.
            foreach (System.Reflection.PropertyInfo p in typeof(StepAtlPrtItem).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                FindDifference(StepChangeInfo.ToStepChangeType(p.Name), "", p.GetValue(this, null), p.GetValue(other, null), list);
            }
        }

        private static void FindDifference(StepChangeInfo.StepChangeType stepType, string prefix, object original, object modified, List<ChangeInfoPrt> list)
        {
            // The runtime type of whichever side is not null decides which members are walked.
            // When both are null nothing is reported; when one is null, its members are read as
            // null.
            object sample = original ?? modified;
            if (sample == null)
            {
                return;
            }
            System.Type t = sample.GetType();
            List<KeyValuePair<string, System.Type>> members = new List<KeyValuePair<string, System.Type>>();
            foreach (System.Reflection.PropertyInfo p in t.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Indexers are skipped because they cannot be read without arguments.
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                {
                    object a = original == null ? null : p.GetValue(original, null);
                    object b = modified == null ? null : p.GetValue(modified, null);
                    Compare(stepType, prefix + p.Name, p.PropertyType, a, b, list);
                }
            }
            foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                object a = original == null ? null : f.GetValue(original);
                object b = modified == null ? null : f.GetValue(modified);
                Compare(stepType, prefix + f.Name, f.FieldType, a, b, list);
            }
        }

        /// <summary>
        /// Strings, primitives, enums and decimal are compared by their ToString text, with null
        /// read as empty, so null and "" count as equal. For example, a value changed from null to
        /// "3.5" is added with OriginalValue "" and ModifyValue "3.5". Other classes that are not
        /// collections are walked recursively with dotted names. Lists, arrays and structs such as
        /// Guid add nothing.
        /// </summary>
        private static void Compare(StepChangeInfo.StepChangeType stepType, string name, System.Type type, object a, object b, List<ChangeInfoPrt> list)
        {
            if (type == typeof(string) || type.IsPrimitive || type.IsEnum || type == typeof(decimal))
            {
                string strA = a == null ? "" : a.ToString();
                string strB = b == null ? "" : b.ToString();
                if (strA != strB)
                {
                    list.Add(new ChangeInfoPrt { stepType = stepType, prtType = name, OriginalValue = strA, ModifyValue = strB });
                }
            }
            else if (type.IsClass && !typeof(System.Collections.IEnumerable).IsAssignableFrom(type))
            {
                FindDifference(stepType, name + ".", a, b, list);
            }
        }
    }
}
