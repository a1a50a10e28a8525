/*
 * Host contract for fetching a value by row, field number and selection mode, setting up a count
 * of filter controls, and showing help text.
 */
#pragma warning disable 1591

namespace ALVERO.Briravel {
    
    
    public interface IdstFilterObjectHost {
        string GetValues(int iRow, int iFieldNo, bool bSelMode);
        
        void SetFilterControls(int iCount);
        
        void ShowHelpText(string sOp);
    }
}
#pragma warning restore 1591
