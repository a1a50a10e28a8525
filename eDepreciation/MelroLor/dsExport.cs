/*
 * Declares an empty dsExport class with only a default constructor.
 */
namespace MelroLor
{
    
    
    public class dsExport 
    {
        
        public dsExport()
        {
    
        }

    }
}
