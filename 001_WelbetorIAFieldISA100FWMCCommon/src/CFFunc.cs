/*
 * Static helpers that match configuration objects to a configuration file by vendor, model, device
 * revision and file revision, and translate between numeric object types, attribute IDs and
 * display names. The table in GetAttrTypeByObjTypeAndAttrID decides Standard versus Custom, and
 * both GetAttrName and GetObjNameFromType branch on it, so editing that table changes the names
 * they build. Names take the form TYPE_NN or TYPE_NN("description"), and GetObjNumFromName,
 * GetCustomObjNum and GetObjTypeFromName parse them back using that underscore-and-parenthesis
 * layout. The counting helpers scan object lists for the Attribute and Custom markers that the
 * name builders write.
 */
#region "using"
using System;

using System.Collections.Generic;
#endregion

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Holds no fields; every member is static and works only from its arguments, apart from
    /// logging in GetObjNumFromName.
    /// </summary>
    public class CFFunc
    {
        /// <summary>
        /// True only when all four identifying fields match; vendor and model compare as strings
        /// with ==, so the match is exact and case-sensitive.
        /// </summary>
        static public bool CFCompare(cfFiles cf1, cfFiles cf2)
        {
            if ((cf1.vendor == cf2.vendor) && (cf1.model == cf2.model) && (cf1.nDevRev == cf2.nDevRev) && (cf1.nCfRev == cf2.nCfRev))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Applies the same four-field match, but between a database object and a file.
        /// </summary>
        static public bool IsObjBelongToCF(cfObjsForDB obj, cfFiles cf)
        {
            return IsObjBelongToSameCF(obj, cf.vendor, cf.model, cf.nDevRev, cf.nCfRev);
        }

        static public bool IsObjBelongToSameCF(cfObjsForDB obj, string vendor, string model, ushort nDevRev, byte nCfRev)
        {
            if (obj.CF_Vendor == vendor && obj.CF_Model == model && obj.nDevRev == nDevRev && obj.nCfRev == nCfRev)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Starts from Custom and becomes Standard only for the listed pairs: UAPMO with 0x0043, AI
        /// and BI with 0x0001, AO and BO with 0x0001 or 0x0004, and CO or DO with any ID. Every
        /// other type, including 0x02 and 0x03, stays Custom. Example: (0x62, 0x0004) gives
        /// Standard and (0x62, 0x0002) gives Custom.
        /// </summary>
        static public CFGAttrType GetAttrTypeByObjTypeAndAttrID(byte objType, ushort attrID)
        {
            CFGAttrType attrType = CFGAttrType.Custom;
            switch (objType)
            {
                //UAPMO:
                case 0x01:
                    if (attrID == 0x0043)
                        attrType = CFGAttrType.Standard;
                    break;
                //AI:
                case 0x63:
                //BI:
                case 0x61:
                    if (attrID == 0x0001)
                        attrType = CFGAttrType.Standard;
                    break;
                //AO:
                case 0x62:
                //BO：
                case 0x60:
                    if (attrID == 0x0001 || attrID == 0x0004)
                        attrType = CFGAttrType.Standard;
                    break;
                //CO:
                case 0x04:
                //DO:
                case 0x05:
                    // CO and DO are Standard whatever the attribute ID.
                    attrType = CFGAttrType.Standard;
                    break;
                case 0x02:
                    break;
                case 0x03:
                    break;
                default:
                    break;
            }

            return attrType;
        }

        /// <summary>
        /// Order matters: a name containing both markers gives NoAttr because ExtraObj is tested
        /// first, and a name with neither, such as PV, is Standard. attrName must not be null,
        /// since Contains is called on it.
        /// </summary>
        static public CFGAttrType GetAttrTypeByAttrName(string attrName)
        {
            if (attrName.Contains("ExtraObj"))
            {
                return CFGAttrType.NoAttr;
            }
            if (attrName.Contains("Attribute"))
            {
                return CFGAttrType.Custom;
            }
            return CFGAttrType.Standard;
        }

        static public string GetFullNameOfCO(cfObjsForDB obj)
        {
            return "Concentrator OID:" + obj.nObjID.ToString();
        }

        public static string GetFullNameOfDO(cfObjsForDB obj)
        {
            return  "Dispersion OID:" + obj.nObjID.ToString();
        }
        
        /// <summary>
        /// Counts names containing Attribute, the prefix GetAttrName gives custom attributes; an
        /// empty list gives 0.
        /// </summary>
        static public int GetCustomAttrNum(List<cfObjsForDB> objList)
        {
            int iNum = 0;
            foreach (cfObjsForDB obj in objList)
            {
                if (obj.Attrname.Contains("Attribute"))
                    iNum += 1;
            }
            return iNum;
        }

        /// <summary>
        /// Returns the highest number after the underscore among names containing Custom, not how
        /// many there are: Custom_03 and Custom_07 give 7. A suffix that does not parse contributes
        /// 0, and an empty list gives 0.
        /// </summary>
        static public int GetCustomObjNum(List<cfObjsForDB> objList)
        {
            int iNum = 0;
            foreach (cfObjsForDB obj in objList)
            {
                if (obj.rawObjName.Contains("Custom"))
                {
                    byte customNum = GetObjNumFromName(obj.rawObjName);
                    if(customNum > iNum)
                         iNum = customNum;
                }
            }
            return iNum;
        }

        /// <summary>
        /// Standard pairs get a fixed name from GetStandardAttrName; all others become Attribute
        /// plus the decimal ID, so (0x63, 5) gives Attribute5. A Standard CO or DO reaches the
        /// default branch there and gets an empty string.
        /// </summary>
        static public string GetAttrName(byte objType, ushort attrID)
        {
            if (GetAttrTypeByObjTypeAndAttrID(objType, attrID) == CFGAttrType.Standard)
                return GetStandardAttrName(objType, attrID);
            else
                return "Attribute" + attrID;
        }

        static public string GetStandardAttrName(byte objType, ushort attrID)
        {
            switch (objType)
            {
                 //UAPMO:
                case 0x01:
                    // Through GetAttrName this is reached only for ID 0x0043, but a direct call
                    // returns it for any ID.
                    return "DIAG_STATUS";
                //AI:
                case 0x63:
                    return "PV";
                //BI:
                case 0x61:
                    return "PV_B";
                //AO:
                case 0x62:
                    // Any ID other than 0x0001 maps to READBACK; through GetAttrName that can only
                    // be 0x0004. BO below follows the same rule.
                    if (attrID == 0x0001)
                        return "OP";
                    else
                        return "READBACK";

                //BO：
                case 0x60:
                    if (attrID == 0x0001)
                        return "OP_B";
                    else
                        return "READBACK_B";

                default:
                    return "";
                    
            }
        }

        /// <summary>
        /// False for the seven codes that GetObjNameFromType names (UAPMO, AI, BI, AO, BO, CO, DO);
        /// any other code counts as extra.
        /// </summary>
        static public bool IsExtraObj(byte objType)
        {
            switch (objType)
            {
                case 1:
                case  0x63:
                case  0x61:
                case 0x62:
                case 0x60:
                case 0x04:
                case 0x05:
                    return false;
                default:
                    return true;

            }
        }

        /// <summary>
        /// Builds the NAME("desc") form: AO_127 with 1111111 gives AO_127("1111111"), which
        /// GetObjNumFromName strips back down to 127.
        /// </summary>
        static public string MergeObjNameAndBlockDesp(string rawObjName, string blockDescription)
        {
            return string.Format("{0}(\"{1}\")", rawObjName, blockDescription);
        }
        /// <summary>
        /// AO_127("1111111")->127
        /// </summary>
        static public byte GetObjNumFromName(string str)
        {
            // Stays 0 when the name has no underscore or the suffix does not parse.
            byte num = 0;
            // Removes the description first, so only the text after the underscore is parsed.
            if (str.Contains("(\""))
                str = str.Substring(0, str.IndexOf("(\""));
            if (str.Contains("_"))
            {
                // Takes everything after the first underscore, so any further underscores stay in
                // the suffix.
                string strNum = str.Substring(str.IndexOf("_") + 1);
                try
                {
                    // byte.Parse rejects non-digits, negatives and values over 255; each such
                    // failure is logged and leaves num at 0.
                    num = byte.Parse(strNum);
                }
                catch
                {
                    Logger.Putlog("Error in Parse Objname", LogLevel.Error);
                }
            }

            return num;
            
        } 


        /// <summary>
        /// Gives the short type name for the same seven codes as IsExtraObj; any other code gives
        /// Unknow.
        /// </summary>
        private static string GetObjNameFromType(Byte objType)
        {
            switch (objType)
            {
                //AI:
                case 0x63:
                    return "AI";
                //BI:
                case 0x61:
                    return "BI";
                //BO：
                case 0x60:
                    return "BO";
                //AO:
                case 0x62:
                    return "AO";
                //CO:
                case 0x04:
                    return "CO";
                //DO:
                case 0x05:
                    return "DO";
                //UAPMO:
                case 0x01:
                    return "UAPMO";
                default:
                    return "Unknow";
            }
        }

        /// <summary>
        /// Example: (0x63, 5, 0x0001) is Standard and gives AI_05, with the number padded to two
        /// digits, while (0x63, 5, 0x0002) gives Custom_05. CO, DO and UAPMO carry no number.
        /// </summary>
        static public string GetObjNameFromType(byte objType, byte objNum, ushort attrID)
        {
            if (GetAttrTypeByObjTypeAndAttrID(objType, attrID) == CFGAttrType.Standard)
            {
                string objTypeName = GetObjNameFromType(objType);
                if (objTypeName.Contains("CO") || objTypeName.Contains("DO") || objTypeName.Contains("UAPMO"))
                    return objTypeName;
                else
                    return string.Format("{0}_{1:D2}", objTypeName, objNum);
            }
            return string.Format("{0}_{1:D2}", "Custom", objNum);
        }

        /// <summary>
        /// Returns the first two characters whenever AI, BI, BO or AO appears anywhere in the name,
        /// so AO_05("x") gives AO; any other name, such as CO or Custom_05, comes back whole.
        /// </summary>
        static public string GetObjTypeFromName(string objName)
        {
            if (objName.Contains("AI") || objName.Contains("BI") || objName.Contains("BO") || objName.Contains("AO"))
                return objName.Substring(0, 2);
            else
                return objName;
        }
    }
}
