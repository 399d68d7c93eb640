using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// The checks a pop-up test window offers, one row each: whether a check applies and the
    /// value it is set to (base units; times as text). Row i is type i, in both of its naming
    /// schemes (the client's settings page names the rows by what they measure, the step
    /// editor's pop-up window by the quantity it checks).
    /// </summary>
    [Serializable]
    public class PopupParam
    {
        public enum type
        {
            capcity = 0,
            voltage = 1,
            disCharge = 2,
            timeCharge = 3,
            timeDisCharge = 4,
            deltVDetch = 5,
            disCap = 6,
            charCap = 7,
            temperature = 8,
            coulombyEff = 9,
            SOC = 10,

            capacity = capcity,
            dV = voltage,
            dI = disCharge,
            HRMinFilterPeriod = timeCharge,
            HRmaxFilterPeriod = timeDisCharge,
            dVMinorBn1 = deltVDetch,
            REstMajorMinChgError = disCap,
            REstMajorMinDchgError = charCap,
            dTempChgMin = temperature,
            dTempEnvMin = coulombyEff,
            socCuttoffCheck = SOC,
        }

        /// <summary>
        /// The number of rows (checks).
        /// </summary>
        public const int Count = 11;

        /// <summary>
        /// Whether each check applies. A saved setting replaces the blank rows (it is not added
        /// after them).
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<bool> ListChecked { get; set; } = new List<bool>(new bool[Count]);

        /// <summary>
        /// The value of each check.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<string> ListItems { get; set; } = new List<string>(new string[Count]);

        public PopupParam()
        {
            Init();
        }

        /// <summary>
        /// Every check off, every value blank.
        /// </summary>
        public void Init()
        {
            ListChecked = new List<bool>(new bool[Count]);
            ListItems = new List<string>();
            for (int i = 0; i < Count; i++)
            {
                ListItems.Add(string.Empty);
            }
        }

        /// <summary>
        /// The name a row is shown by: the resource string of its name, else the name.
        /// </summary>
        public static string Text(type t)
        {
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }
    }
}
