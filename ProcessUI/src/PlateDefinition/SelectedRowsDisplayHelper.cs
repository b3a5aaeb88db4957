/*
 * Shortens a set of selected rows into comma-separated single rows and row ranges. Every RowId
 * value is written out in enum order, with each unselected row written as x. Splitting on x then
 * leaves runs of consecutive selected rows, and each run of two or more is cut down to its first
 * and last row.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ProcessUI.Resources;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ProcessUI.PlateDefinition
{
    public sealed class SelectedRowsDisplayHelper
    {
        internal static readonly string TwoRowsDelimiter = Labels.PlateDefinition_TwoRowsDelimiter;
        /// <summary>
        /// Computed once, when the type is first used, from a label format that takes the default
        /// RowId and ColumnId texts as its arguments.
        /// </summary>
        internal static readonly string RangeDelimiter = StringFormatter.Format(Labels.PlateDefinition_RangeDelimiter, new RowId().ToString(), new ColumnId().ToString());

        private SelectedRowsDisplayHelper()
        {}

        public static string CreateRangeStringFromSelectedRows(IList<RowId> selectedRows)
        {
            string rowsAsString = GetSelectedRowsAsString(selectedRows);
            return GetRange(rowsAsString);
        }

        private static string GetSelectedRowsAsString(IList<RowId> selectedRows)
        {
            var dict = new Dictionary<RowId, string>();
            foreach (RowId row in Enum.GetValues(typeof(RowId)))
            {
                if (selectedRows.Contains(row))
                {
                    dict.Add(row, row.ToString());
                }
                else
                {
                    dict.Add(row, "x");
                }
            }

            return string.Join(string.Empty, dict.Values.ToArray());
        }

        private static string GetRange(string selectedRowsAsString)
        {
            // Example, if the rows print as A to H and A, B, C, E, F, H are selected: ABCxEFxH
            // splits into ABC, EF and H, giving A RangeDelimiter C, then E TwoRowsDelimiter F,
            // then H, joined by commas. An empty selection gives no pieces and an empty string.
            string[] splitRows = selectedRowsAsString.Split("x".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string delimiter = string.Empty;
            for (int i = 0; i < splitRows.Length; i++)
            {
                if (splitRows[i].Length == 1)
                {
                    continue;
                }
				
                if (splitRows[i].Length == 2)
                    delimiter = TwoRowsDelimiter;
                else
                {
                    if (splitRows[i].Length > 1)
                        delimiter = RangeDelimiter;
                }

                splitRows[i] = splitRows[i][0] + delimiter + splitRows[i][splitRows[i].Length - 1];
            }

            return string.Join(",", splitRows);
        }
    }
}
