using System;
using System.IO;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Managers;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main
{
  /// <summary>
  /// Splits binding paths of the form "table", "table.member" or "table.view.member" into their
  /// parts.
  /// </summary>
  public class mmBindingStrategyCommon
  {
    /// 
    /// Gets the binding source.
    /// 
    /// The biz obj.
    /// The member.
    /// Name of the data table.
    /// Name of the data view.
    /// Name of the member.
    public static void GetBindingSource(mmBusinessObject bizObj, 
      string member, out string dataTableName, out string dataViewName, out string memberName)
    {
      dataTableName = "";
      dataViewName = "";
      memberName = "";

      if (member != null && member.Length > 0)
      {
        // A member with three or more dots matches no case, so all outputs stay "".
        switch (mmString.Occurs('.', member))
        {
          case 0:
            // With no dot the member names a column of the business object's own table. A null
            // bizObj leaves the table name "".
            if (bizObj != null) dataTableName = bizObj.TableName;
            memberName = GetBindingSourceMember(member);
            break;
          case 1:
            // For "Customers.Name", the text before the dot is the table, "Customers".
            dataTableName = Path.GetFileNameWithoutExtension(member);
            memberName = GetBindingSourceMember(member);
            break;
          case 2:
            int idot1 = member.IndexOf('.');
            int idot2 = member.LastIndexOf('.');
            dataTableName = member.Substring(0, idot1);
            dataViewName = member.Substring(idot1 + 1, idot2 - idot1 - 1);
            memberName = GetBindingSourceMember(member);
            break;
        }
        dataTableName = TableCase(bizObj, dataTableName);
      }
    }

    /// <summary>
    /// The name of the business object's table as its DataSet spells it. Mono's BindingContext
    /// tells binding members apart by case, where .NET does not, so a member written "CIP" for
    /// the table "cip" would otherwise get a position of its own.
    /// </summary>
    private static string TableCase(mmBusinessObject bizObj, string dataTableName)
    {
      System.Data.DataSet ds = bizObj == null ? null : bizObj.GetCurrentDataSet();
      return ds != null && dataTableName != "" && ds.Tables[dataTableName] != null ? ds.Tables[dataTableName].TableName : dataTableName;
    }

    /// 
    /// Gets the binding source.
    /// 
    /// The biz obj.
    /// The member.
    /// Name of the data table.
    /// Name of the data view.
    public static void GetBindingSource(mmBusinessObject bizObj, 
      string member, out string dataTableName, out string dataViewName)
    {
      // bizObj must be non-null when the member is empty or null, because its TableName is used
      // then.
      GetBindingSource(member, out dataTableName, out dataViewName);

      if (dataTableName == "" && dataViewName == "")
      {
        dataTableName = bizObj.TableName;
      }
      dataTableName = TableCase(bizObj, dataTableName);
    }

    /// 
    /// Gets the binding source.
    /// 
    /// The member.
    /// Name of the data table.
    /// Name of the data view.
    public static void GetBindingSource(string member, out string dataTableName, out string dataViewName)
    {
      dataTableName = "";
      dataViewName = "";

      if (member != null && member.Length > 0)
      {
        switch (mmString.Occurs('.', member))
        {
          case 0:
            dataTableName = member;
            break;
          case 1:
            dataTableName = Path.GetFileNameWithoutExtension(member);
            dataViewName = mmString.JustExt(member);
            break;
          case 2:
            // Example: for "T.V.C", idot1 is 2 and idot2 is 4-2=2, giving table "T" and view "V".
            int idot1 = member.IndexOf('.') + 1;
            int idot2 = member.LastIndexOf('.') - idot1;
            dataTableName = member.Substring(0, idot1 - 1);
            dataViewName = member.Substring(idot1, idot2);
            break;
        }
      }
    }

    /// 
    /// Gets the binding source member.
    /// 
    /// The member.
    /// 
    public static string GetBindingSourceMember( string member)
    {
      string newMember = "";

      if (member != null && member != string.Empty)
      {
        // Without a dot, the whole string is the member name.
        if (member.IndexOf('.') < 0)
        {
          // single
          // biz
          newMember = member;
        }
        else
        {
          // double
          // table.col
          newMember = mmString.JustExt(member);
        }
      }
      return newMember;
    }
  }
}
