using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The Telletia protection of a step (StepItem.Telletia), one section per step type; a step file keeps it under the element "TelletiaPrt".
    /// </summary>
    public class StepTelletiaPrtItem
    {
        public TelletiaPrtCCChg CCChg { get; set; } = new TelletiaPrtCCChg();

        public TelletiaPrtCCCVChg CCCVChg { get; set; } = new TelletiaPrtCCCVChg();

        public TelletiaPrtCCDChg CCDChg { get; set; } = new TelletiaPrtCCDChg();

        public TelletiaPrtCVChg CVChg { get; set; } = new TelletiaPrtCVChg();

        public TelletiaPrtLead Lead { get; set; } = new TelletiaPrtLead();

        public TelletiaPrtRest Rest { get; set; } = new TelletiaPrtRest();

        public TelletiaPrtSafe Safe { get; set; } = new TelletiaPrtSafe();

        public TelletiaPrtWhole Whole { get; set; } = new TelletiaPrtWhole();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public StepTelletiaPrtItem Clone()
        {
            return StepXml.FromElement<StepTelletiaPrtItem>(StepXml.ToElement("TelletiaPrt", this));
        }
    

        /// <summary>
        /// The other protections of the step (the editor clears them in edit mode).
        /// </summary>
        public TelletiaPrtOther Other { get; set; } = new TelletiaPrtOther();

        /// <summary>
        /// The record conditions the whole protection carries (main and aux channel record intervals).
        /// </summary>
        public TelletiaPrtWholeRecord Record { get; set; } = new TelletiaPrtWholeRecord();

        /// <summary>
        /// How many protection values are set in all sections: each non-blank text value counts once,
        /// as do the entries of a section's value objects.
        /// </summary>
        public int GetValidItemCount()
        {
            return CountValid(CCChg) + CountValid(CCCVChg) + CountValid(CCDChg) + CountValid(CVChg)
                + CountValid(Lead) + CountValid(Rest) + CountValid(Safe) + CountValid(Whole)
                + CountValid(Other) + CountValid(Record);
        }

        /// <summary>
        /// The non-blank text values of a section (its properties and fields), looking into the plain
        /// value objects it holds (not into lists).
        /// </summary>
        internal static int CountValid(object section)
        {
            if (section == null)
            {
                return 0;
            }
            int nCount = 0;
            System.Type t = section.GetType();
            List<object> values = new List<object>();
            foreach (System.Reflection.PropertyInfo p in t.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                {
                    values.Add(p.GetValue(section, null));
                }
            }
            foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                values.Add(f.GetValue(section));
            }
            foreach (object v in values)
            {
                if (v is string)
                {
                    if (!string.IsNullOrWhiteSpace((string)v))
                    {
                        nCount++;
                    }
                }
                else if (v != null && v.GetType().IsClass && !(v is System.Collections.IEnumerable))
                {
                    nCount += CountValid(v);
                }
            }
            return nCount;
        }
    }
}
