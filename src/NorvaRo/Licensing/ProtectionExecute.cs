/*
 * Runs the product's protection checks and returns an integer compare code whose scale index
 * records which check path ended the run. ProtectionFailed fills the protection structure, builds
 * CProtG and returns it through ref. CalcCompareCode computes the expected code for a given
 * position, so callers can compare the two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;

using NorvaRo.Licensing.Interface;
using NorvaRo;
using CompareCodes;

namespace NorvaRo.Licensing
{
    public static class ProtectionExecute
    {
        public static string ReducedVersion(string version, int dots)
        {
            if (String.IsNullOrWhiteSpace(version))
                return version;

            int max = 0;
            if (version.Length > 1)
            {
                for (int i = 0; i < dots; i++)
                    max = Math.Max(version.IndexOf('.', max + 1), max);
            }

            return (version.Substring(0, max));
        }

        public static int ProtectionFailed(ref CProtG prot, ref ProdValues.ProtStructVProd protStruct,
                                           string prodName, string prodCode,
                                           string modCode, string version, string cultureName, int dots, IList<int> factors)
        {
            protStruct.PROD_NAME = prodName;
            // PROD_CODE is set on the type, not on protStruct, so it is shared by every instance.
            ProdValues.ProtStructVProd.PROD_CODE = prodCode;
            protStruct.MOD_NUM = 1;
            protStruct.MOD_CODES = new string[] { modCode };
            protStruct.MOD_NAMES_PL = new string[] { "Wersja podstawowa" };
            protStruct.MOD_NAMES_FR = new string[] { "Version standard" };
            protStruct.MOD_NAMES_EN = new string[] { "Standard version" };
            protStruct.MOD_NAMES_RU = new string[] { "Standard version" };
            protStruct.MOD_CODE_VAL = new bool[] { false };
            protStruct.PROD_VER_CUR_VAL = ProtectionExecute.ReducedVersion(version, dots);
            protStruct.PROD_TRIAL_DAYS = 30;

            prot = new CProtG(cultureName, protStruct);

            // Scale indices: 3 if init succeeds but the module check fails, 9 if management
            // succeeds but the check fails, 1 if management fails, else 0; each is taken modulo
            // factors.Count, which must not be zero.
            if (prot.CProtGInit())
            {
                if (!prot.CProtGCheck(modCode))
                    return CompareCodeCalculator.Compute(version, factors, dots, 3 % factors.Count);
            }
            else if (prot.CProtGType() != ProtStruct.PROT_TYP.PROT_TYP_NETWORK_INACTIVE)
            {
                if (prot.CProtGManage())
                {
                    if (!prot.CProtGCheck(modCode))
                        return CompareCodeCalculator.Compute(version, factors, dots, 9 % factors.Count);
                }
                else
                {
                    return CompareCodeCalculator.Compute(version, factors, dots, 1 % factors.Count);
                }
            }

            return CompareCodeCalculator.Compute(version, factors, dots, 0 % factors.Count);
        }

        /// <summary>
        /// The result equals Compute(version, scales, factor, position) on the original list;
        /// scales is left with entries 0 and position swapped.
        /// </summary>
        public static int CalcCompareCode(IList<int> scales, string version, int position, int factor)
        {
            CompareCodeCalculator.Factor = factor;
            CompareCodeCalculator.Position = position;
            return CompareCodeCalculator.SwapAndCompute(version, scales);
        }
    }
}
