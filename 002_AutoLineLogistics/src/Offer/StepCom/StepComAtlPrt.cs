/*
 * Loads the saved protection parameters of one device and returns either its from set, when IsFrom
 * is true, or its to set.
 */
using System;
using AutoLineLogistics.Static;
using Common;
using Common.Resource;



namespace AutoLineLogistics.Offer.StepCom
{
    public static class StepComAtlPrt
    {
        /// <summary>
        /// 获取保护参数
        /// </summary>
        public static Common.StepAtlPrt GetStepAtlPrt(bool IsFrom, bool PrtApplyToAll, ushort sDevID, bool bRetestPrt = false)
        {
            // The device key is MakeDevUid of the configured device type byte and sDevID, passed
            // to LoadAtlPrt as a decimal string; a failed load throws.
            uint devuid = ValueValidate.MakeDevUid((byte)ConfigVariable.Instance.devType, sDevID);
            StepAtlPrt froms, tos;
            string proPath;
            if (!XmlProtect.LoadAtlPrt(PrtApplyToAll, devuid.ToString(), out froms, out tos, out proPath, bRetestPrt))
            {
                throw new Exception(string.Format(Resource.loadAdvancedErrorProbablyNotSaved));
            }
            if (IsFrom)
            {
                return froms;
            }
            return tos;

        }


    }
}
