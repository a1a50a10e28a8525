
namespace ALVERO.Briravel.Business
{
    /// <summary>
    /// This is a business object class
    /// Business objects can never be exposed to UI objects
    /// </summary>
    public class mapfields : ABusinessObject
    {
        /// <summary>
        /// Every instance gets the fixed table name "mapfields" with "iis" as its primary key
        /// column.
        /// </summary>
        public mapfields() : base()
        {
            TableName = "mapfields";
            PrimaryKey = "iis";
        }
    }
}
