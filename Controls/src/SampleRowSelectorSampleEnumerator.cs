/*
 * Enumerates every sample of a plate row by row, as one flat sequence. The row enumerator walks
 * plate.Rows, and for the current row a sample enumerator walks its Samples; when that runs out it
 * is dropped and MoveNext moves on to the next row.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Welrevia.Controls
{
    [LicenseProvider(typeof(Controls_License))]
    public sealed class SampleRowSelectorSampleEnumerator : IEnumerator<SampleRowSelectorSample>
    {
        private IEnumerator m_RowEnumerator;

        private IEnumerator m_SampleEnumerator;
        private SampleRowSelectorRow m_CurrentRow;
        private SampleRowSelectorSample m_CurrentSample;

        internal SampleRowSelectorSampleEnumerator(SampleRowSelectorPlate plate)
        {
            System.ComponentModel.LicenseManager.Validate(typeof(SampleRowSelectorSampleEnumerator));
            this.m_RowEnumerator = plate.Rows.GetEnumerator();
        }
        object IEnumerator.Current
        {
            get
            {
                return this.m_CurrentSample;
            }
        }
        SampleRowSelectorSample IEnumerator<SampleRowSelectorSample>.Current
        {
            get
            {
                return this.m_CurrentSample;
            }
        }

        /// <summary>
        /// When no row is open it advances to the next row and opens its samples. If that row is
        /// empty or finished, the sample enumerator is cleared and the method calls itself, so
        /// empty rows are skipped and the recursion depth grows with each consecutive empty row. It
        /// returns false only when the rows are exhausted, and Current then keeps the last sample
        /// returned.
        /// </summary>
        public bool MoveNext()
        {
            bool hasNext = false;
            if (this.m_SampleEnumerator == null)
            {
                if (!this.m_RowEnumerator.MoveNext())
                    return hasNext;
                this.m_CurrentRow = this.m_RowEnumerator.Current as SampleRowSelectorRow;
                this.m_SampleEnumerator = this.m_CurrentRow.Samples.GetEnumerator();
            }
            hasNext = this.m_SampleEnumerator.MoveNext();
            if (hasNext)
                this.m_CurrentSample = this.m_SampleEnumerator.Current as SampleRowSelectorSample;
            else
            {
                this.m_SampleEnumerator = null;
                hasNext = this.MoveNext();
            }
            return hasNext;
        }

        /// <summary>
        /// Restarts at the first row; the current sample is not cleared until the next MoveNext.
        /// </summary>
        public void Reset()
        {
            this.m_RowEnumerator.Reset();
            this.m_SampleEnumerator = null;
        }

        /// <summary>
        /// Nothing is released here, and the inner enumerators are not disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
