/*
 * Sorts WinForms ListView rows by one or more columns, builds rows from string arrays, and formats
 * EUI-64 bytes as text. SortByColumn sets a ListViewColumnsComparer as the control's item sorter
 * and calls Sort, always in ascending order. The comparer joins each row's chosen cell texts with
 * '*', splits them again, and compares them field by field. A field is compared as an integer, as
 * an ordinal string, or, in field-device mode, by the text before its first '('. Exceptions thrown
 * while sorting are logged and not rethrown.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class ListViewColumnsComparer : IComparer
    {
        /// <summary>
        /// Subitem indexes in priority order; sortByDigitValue is matched to them by position.
        /// </summary>
        private int[] col;
        private Boolean m_Asc;
        private Boolean[] sortByDigitValue;
        private Boolean isSortForFieldDev;

        public ListViewColumnsComparer()
        {

        }

        public ListViewColumnsComparer(int[] column, Boolean p_Asc, Boolean[] sortByDigitValue)
        {
            InitLocalVariable(column, p_Asc, sortByDigitValue, false);
        }

        public ListViewColumnsComparer(int[] column, Boolean p_Asc, Boolean[] sortByDigitValue, Boolean isSortForFieldDev)
        {
            InitLocalVariable(column, p_Asc, sortByDigitValue, isSortForFieldDev);
        }

        private void InitLocalVariable(int[] column, Boolean p_Asc, Boolean[] sortByDigitValue, Boolean isSortForFieldDev)
        {
            // The column indexes are copied, so later changes to the caller's array don't affect
            // sorting, but the digit-flag array is stored by reference.
            col = new int[column.Length];
            for (int i = 0; i < column.Length; i++)
            {
                col[i] = column[i];
            }
            m_Asc = p_Asc;
            this.sortByDigitValue = sortByDigitValue;
            this.isSortForFieldDev = isSortForFieldDev;
        }

        public int Compare(Object x, Object y)
        {
            string xCol = "";
			string yCol = "";
            for (int i = 0; i < col.Length; i++)
            {
                // If either row has a null or empty cell in any chosen column, the two rows
                // compare as equal at once, whatever the other columns hold.
                if (((ListViewItem)x).SubItems[col[i]].Text != null
                    && ((ListViewItem)y).SubItems[col[i]].Text != null
                    && ((ListViewItem)x).SubItems[col[i]].Text != ""
                    && ((ListViewItem)y).SubItems[col[i]].Text != "")
                {
					// Each field ends in '*'. For example, cells "10" and "A" give "10*A*", which
					// myStrCmp splits back into its fields.
					xCol = xCol + ((ListViewItem)x).SubItems[col[i]].Text.Trim() + "*";
					yCol = yCol + ((ListViewItem)y).SubItems[col[i]].Text.Trim() + "*";
                }
                else
                {
                    return 0;
                }
            }

           

            if (m_Asc)
            {
				return myStrCmp(xCol.Trim(), yCol.Trim());
            }
            else
            {
				// Descending order just swaps the arguments.
				return myStrCmp(yCol.Trim(), xCol.Trim());
            }
        }

        private int myStrCmp(string strA, string strB)
		{
            if (strA != null && strB != null && strA != "" && strB != "")
            {
                string[] keyValues = strA.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                string[] deviceValues = strB.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);

                for (int loop = 0; loop < keyValues.Length; loop++)
                {
                    // Field-device mode overrides the digit flag. If TryParse fails, the value
                    // stays 0, so non-numeric text sorts as 0. Numerically "9" comes before "10",
                    // while an ordinal compare puts "10" first.
                    if (sortByDigitValue[loop] && !isSortForFieldDev)
                    {
                        int keyVal;
                        int deviceVal;
                        int.TryParse(keyValues[loop], out keyVal);
                        int.TryParse(deviceValues[loop], out deviceVal);

                        if (keyVal != deviceVal)
                        {
                            if (keyVal < deviceVal)
                                return -1;
                            else
                                return 1;
                        }
                    }
                    else if (isSortForFieldDev)
                    {
                        string keyStr = GetDevTagFromString(keyValues[loop]);
                        string deviceStr = GetDevTagFromString(deviceValues[loop]);

                        // The full texts decide whether the field differs, but the tags decide the
                        // order. If the texts differ only after '(', the tags are equal, so 0 is
                        // returned and later columns are never checked.
                        if (String.Compare(keyValues[loop], deviceValues[loop], StringComparison.Ordinal) != 0)
                        {
                            return String.Compare(keyStr, deviceStr, StringComparison.Ordinal);
                        }
                    }
                    else
                    {
                        if (String.Compare(keyValues[loop], deviceValues[loop], StringComparison.Ordinal) != 0)
                            return String.Compare(keyValues[loop], deviceValues[loop], StringComparison.Ordinal);
                    }
                }
            }
            return 0;
        }

        private string GetDevTagFromString(string str)
        {
            string resultString = str;

            if (str.Contains("("))
            {
                // "TAG1(3)" gives "TAG1"; a text starting with '(' gives an empty tag.
                string[] strArray = str.Split(new[] { '(' });
                if (strArray.Length > 0)
                {
                    resultString = strArray[0];
                }
            }

            return resultString;
        }
    }

    public class ListViewFunc
    {

        public static ListViewItem CreateItem(String[] properties)
        {
            try
            {
                // The first property becomes the item text for column 0, and the rest become
                // subitems in order.
                ListViewItem item = new ListViewItem(properties[0]);
                if (item != null)
                {
                    ListViewItem.ListViewSubItem subItem;
                    for (int j = 1; j < properties.Length; j++)
                    {
                        subItem = new ListViewItem.ListViewSubItem(item, properties[j]);
                        if (subItem != null)
                            item.SubItems.Add(subItem);
                        else
                            return null;
                    }
                    return item;
                }
                else
                    return null;
            }
            catch (OutOfMemoryException ex)
            {
                // Running out of memory is logged, and the caller gets null instead of an item.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Critical);
                Logger.Putlog(ex.Message, LogLevel.Critical);
                Logger.Putlog(ex.StackTrace, LogLevel.Critical);
                return null;
            }
        }

        public static String GetStringFromEUI64(Byte[] EUI64)
        {
            String result = "";
            for (int i = 0; i < EUI64.Length; i++)
            {
                // Each byte becomes two hex digits, with a colon after every second byte except
                // the last. For example, bytes 0x01 to 0x08 give "0102:0304:0506:0708".
                result += EUI64[i].ToString("X2");
                if (i % 2 == 1 && i != EUI64.Length - 1)
                    result += ":";
            }
            return result;
        }

        public static void SortByColumn(int[] cols, System.Windows.Forms.ListView ctrl, Boolean[] sortByDigitValue)
        {
            SortByColumn(cols, ctrl, sortByDigitValue, false);
        }

        public static void SortByColumn(int[] cols, System.Windows.Forms.ListView ctrl, Boolean[] sortByDigitValue , Boolean isSortForFieldDev)
        {
            try
            {
                // Sorting is always ascending; isSortForFieldDev switches every column to tag
                // comparison.
                ListViewColumnsComparer Comp = new ListViewColumnsComparer(cols, true, sortByDigitValue, isSortForFieldDev);
                ctrl.ListViewItemSorter = Comp;
                ctrl.Sort();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Critical);
                Logger.Putlog(ex.Message, LogLevel.Critical);
                Logger.Putlog(ex.StackTrace, LogLevel.Critical);
            }
        }

    }
}
