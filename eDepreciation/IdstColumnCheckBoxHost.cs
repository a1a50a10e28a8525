/*
 * Host contract for selecting or clearing all columns, setting labels by column number, and a
 * settable column count and closing flag.
 */
#pragma warning disable 1591

namespace ALVERO.Briravel {
    
    
    public interface IdstColumnCheckBoxHost {
        void SetAllColumns(bool SelectAll);

        void SetAllLabels(int colNum);
        int ColumnCount { get; set; }
        bool ClosingForm { get; set; }
    }
}
#pragma warning restore 1591
