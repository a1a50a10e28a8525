using System;

namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists the valid transaction states.
  /// 
  public enum mmTransactionState
  {
    /// <summary>
    /// Steps of a transaction. Numbering starts at 1.
    /// </summary>
    Begin    = 1,
    Commit   = 2,
    Rollback = 3
  }

  /// 
  /// Delegate for handling a transaction state change of a business object.
  /// 
  public delegate void mmTransactionStateChangeDelegate(mmBusinessObject bizObj,
    mmTransactionStateChangeEventArgs e);
}
